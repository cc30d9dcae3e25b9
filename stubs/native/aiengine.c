// Stand-in for the native "aiengine" speech scoring library: scores the 16-bit PCM fed by its length and loudness.
#include <math.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

typedef int (*aiengine_callback)(const void *usrdata, const char *id, int type, const void *message, int size);

struct aiengine {
    int started, rate, channels;
    long long samples, id;
    double squares, peak;
    aiengine_callback callback;
    const void *usrdata;
};

/* Integer value of "key": N in a JSON text, or def when absent. */
static int json_int(const char *json, const char *key, int def)
{
    char pattern[64];
    const char *p;
    snprintf(pattern, sizeof pattern, "\"%s\"", key);
    p = json ? strstr(json, pattern) : NULL;
    if (!p || !(p = strchr(p + strlen(pattern), ':')))
        return def;
    return atoi(p + 1) > 0 ? atoi(p + 1) : def;
}

void *aiengine_new(const char *cfg)
{
    return calloc(1, sizeof(struct aiengine));
}

int aiengine_delete(struct aiengine *engine)
{
    free(engine);
    return 0;
}

int aiengine_start(struct aiengine *engine, const char *param, char *id, aiengine_callback callback, const void *usrdata)
{
    if (!engine || !callback)
        return -1;
    long long next = engine->id + 1;
    memset(engine, 0, sizeof *engine);
    engine->id = next;
    engine->started = 1;
    engine->rate = json_int(param, "sampleRate", 16000);
    engine->channels = json_int(param, "channel", 1);
    engine->callback = callback;
    engine->usrdata = usrdata;
    return 0;
}

/* Little-endian 16-bit samples. */
int aiengine_feed(struct aiengine *engine, const unsigned char *data, int size)
{
    if (!engine || !engine->started || size < 0)
        return -1;
    for (int i = 0; i + 1 < size; i += 2) {
        double v = (short)(data[i] | (data[i + 1] << 8)) / 32768.0;
        engine->samples++;
        engine->squares += v * v;
        if (fabs(v) > engine->peak)
            engine->peak = fabs(v);
    }
    return 0;
}

/* Result: duration in seconds, RMS and peak (0..1), and an overall score 0..100 mapping -60..0 dBFS of the RMS. */
int aiengine_stop(struct aiengine *engine)
{
    char json[512], id[32];
    if (!engine || !engine->started)
        return -1;
    engine->started = 0;
    snprintf(id, sizeof id, "%lld", engine->id);
    if (engine->samples == 0) {
        snprintf(json, sizeof json, "{\"tokenId\":\"%s\",\"errId\":1,\"error\":\"no audio was fed\",\"eof\":1}", id);
    } else {
        double rms = sqrt(engine->squares / engine->samples);
        double db = rms > 0 ? 20 * log10(rms) : -60;
        int score = (int)lround((db + 60) * 100 / 60);
        score = score < 0 ? 0 : score > 100 ? 100 : score;
        snprintf(json, sizeof json,
                 "{\"tokenId\":\"%s\",\"eof\":1,\"result\":{\"duration\":%.3f,\"rms\":%.4f,\"peak\":%.4f,\"overall\":%d}}",
                 id, (double)engine->samples / engine->channels / engine->rate, rms, engine->peak, score);
    }
    engine->callback(engine->usrdata, id, 1, json, (int)strlen(json));
    return 0;
}
