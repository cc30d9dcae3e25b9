/* Stand-in for the IM helper program: owns the window "ImsdkClientForm", runs the JSON requests it is
   sent with WM_COPYDATA against the IM service (imsdk.c) and answers the sender's window the same way. */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>

typedef struct { intptr_t dwData; int cbData; char *lpData; } COPYDATASTRUCT;
typedef struct { int64_t lParam, wParam; uint32_t message; int64_t hwnd; } CWPSTRUCT;
typedef void (*TIMCommCallback)(int code, const char *desc, const char *json_params, void *user_data);
typedef void (*TIMRecvNewMsgCallback)(const char *json_msg_array, void *user_data);
typedef intptr_t (*WNDPROC)(intptr_t hwnd, CWPSTRUCT *msg, int senderHwnd);

intptr_t FindWindow(const char *className, const char *windowName);
intptr_t SendMessage(intptr_t hwnd, unsigned msg, int wParam, COPYDATASTRUCT *cds);
int CreateWindowSocket(const char *title);
void RunWindow(int lfd, WNDPROC proc);
int TIMInit(int sdk_app_id, const char *json_sdk_config);
const char *TIMGetSDKVersion(void);
int TIMLogin(const char *user_id, const char *user_sig, TIMCommCallback cb, void *user_data);
int TIMLogout(TIMCommCallback cb, void *user_data);
int TIMMsgSendNewMsg(const char *conv_id, int conv_type, const char *json_msg_param, TIMCommCallback cb, void *user_data);
void TIMAddRecvNewMsgCallback(TIMRecvNewMsgCallback cb, void *user_data);

#define WM_COPYDATA 0x004A
static intptr_t peer;

static void answer(const char *text)
{
    COPYDATASTRUCT cds = { 0, (int)strlen(text) + 1, (char *)text };
    SendMessage(peer, WM_COPYDATA, (int)getpid(), &cds);
}

static void put_str(FILE *f, const char *s)
{
    fputc('"', f);
    for (; s && *s; s++) {
        if (*s == '"' || *s == '\\') fprintf(f, "\\%c", *s);
        else if ((unsigned char)*s < 0x20) fprintf(f, "\\u%04x", *s);
        else fputc(*s, f);
    }
    fputc('"', f);
}

static void answer_result(const char *funName, const char *result)
{
    char *text;
    size_t n;
    FILE *f = open_memstream(&text, &n);
    fprintf(f, "{\"funName\":\"%s\",\"result\":", funName);
    put_str(f, result);
    fputc('}', f);
    fclose(f);
    answer(text);
    free(text);
}

static void answer_code(const char *funName, int code)
{
    char result[64];
    snprintf(result, sizeof result, "%s code %d", funName, code);
    answer_result(funName, result);
}

static void put_utf8(FILE *f, unsigned c)
{
    if (c < 0x80) fputc(c, f);
    else if (c < 0x800) fprintf(f, "%c%c", 0xC0 | c >> 6, 0x80 | (c & 0x3F));
    else if (c < 0x10000) fprintf(f, "%c%c%c", 0xE0 | c >> 12, 0x80 | (c >> 6 & 0x3F), 0x80 | (c & 0x3F));
    else fprintf(f, "%c%c%c%c", 0xF0 | c >> 18, 0x80 | (c >> 12 & 0x3F), 0x80 | (c >> 6 & 0x3F), 0x80 | (c & 0x3F));
}

/* Finds "key": from *pos on and returns the position of its value (NULL if absent). */
static const char *json_value(const char **pos, const char *key)
{
    char pattern[64];
    snprintf(pattern, sizeof pattern, "\"%s\"", key);
    const char *p = *pos ? strstr(*pos, pattern) : NULL;
    if (!p) return NULL;
    for (p += strlen(pattern); *p == ' ' || *p == ':'; p++) {}
    *pos = p;
    return p;
}

/* The string value of "key" (decoded, malloc'd; NULL if absent or not a string). */
static char *json_str(const char **pos, const char *key)
{
    const char *p = json_value(pos, key);
    char *s;
    size_t n;
    if (!p || *p++ != '"') return NULL;
    FILE *f = open_memstream(&s, &n);
    for (; *p && *p != '"'; p++) {
        if (*p != '\\') { fputc(*p, f); continue; }
        switch (*++p) {
        case 'b': fputc('\b', f); break;
        case 'f': fputc('\f', f); break;
        case 'n': fputc('\n', f); break;
        case 'r': fputc('\r', f); break;
        case 't': fputc('\t', f); break;
        case 'u': {
            unsigned c = strtoul((char[5]){ p[1], p[2], p[3], p[4], 0 }, NULL, 16);
            p += 4;
            if (c >= 0xD800 && c < 0xDC00 && p[1] == '\\' && p[2] == 'u') {
                unsigned lo = strtoul((char[5]){ p[3], p[4], p[5], p[6], 0 }, NULL, 16);
                c = 0x10000 + ((c - 0xD800) << 10) + (lo - 0xDC00);
                p += 6;
            }
            put_utf8(f, c);
            break;
        }
        default: fputc(*p, f);
        }
    }
    fclose(f);
    *pos = p;
    return s;
}

static char *field(const char *req, const char *key)
{
    return json_str(&req, key);
}

static int field_int(const char *req, const char *key)
{
    const char *v = json_value(&req, key);
    return v ? atoi(v) : 0;
}

static void on_result(int code, const char *desc, const char *json, void *funName)
{
    answer_code(funName, code);
    if (code == 0 && !strcmp(funName, "TIMLogin")) answer("OnLoginSuccess");
}

/* Each custom element of the delivered messages becomes one entry whose "data" is that element's JSON. */
static void on_recv(const char *msgs, void *user_data)
{
    char *text, *data;
    size_t n;
    const char *pos = msgs;
    int first = 1;
    FILE *f = open_memstream(&text, &n);
    fputs("{\"funName\":\"OnRecvTimMsg\",\"result\":[", f);
    while ((data = json_str(&pos, "custom_elem_data"))) {
        fprintf(f, "%s{\"data\":", first ? "" : ",");
        if (data[0] == '{' || data[0] == '[') fputs(data, f);
        else put_str(f, data);
        fputc('}', f);
        first = 0;
        free(data);
    }
    fputs("]}", f);
    fclose(f);
    if (!first) answer(text);
    free(text);
}

static intptr_t window_proc(intptr_t hwnd, CWPSTRUCT *msg, int senderHwnd)
{
    if (msg->message != WM_COPYDATA) return 0;
    const char *req = ((COPYDATASTRUCT *)(intptr_t)msg->lParam)->lpData;
    char *fn = field(req, "funcName"), *a = NULL, *b = NULL, *c = NULL;
    peer = senderHwnd;
    if (!fn) return 0;
    if (!strcmp(fn, "TimInit")) {
        answer_code("TIMInit", TIMInit(field_int(req, "appId"), a = field(req, "sdkConfig")));
    } else if (!strcmp(fn, "TimLogin")) {
        a = field(req, "userId");
        b = field(req, "userSig");
        int code = TIMLogin(a, b, on_result, "TIMLogin");
        if (code != 0) answer_code("TIMLogin", code);
    } else if (!strcmp(fn, "TimLogout")) {
        int code = TIMLogout(on_result, "TIMLogout");
        if (code != 0) answer_code("TIMLogout", code);
    } else if (!strcmp(fn, "SendMessage")) {
        a = field(req, "convId");
        b = field(req, "jsonParam");
        int type = field_int(req, "convType");
        FILE *f = open_memstream(&c, &(size_t){ 0 });
        fputs("{\"message_conv_id\":", f);
        put_str(f, a);
        fprintf(f, ",\"message_conv_type\":%d,\"message_elem_array\":[{\"elem_type\":3,\"custom_elem_data\":", type);
        put_str(f, b);
        fputs("}]}", f);
        fclose(f);
        int code = TIMMsgSendNewMsg(a, type, c, on_result, "TIMMsgSendNewMsg");
        if (code != 0) answer_code("TIMMsgSendNewMsg", code);
    } else if (!strcmp(fn, "TIMGetVersion")) {
        answer_result("TIMGetSDKVersion", TIMGetSDKVersion());
    }
    free(fn);
    free(a);
    free(b);
    free(c);
    return 1;
}

int main(void)
{
    if (FindWindow(NULL, "ImsdkClientForm") > 0) return 0;
    int fd = CreateWindowSocket("ImsdkClientForm");
    if (fd < 0) return 1;
    TIMAddRecvNewMsgCallback(on_recv, NULL);
    RunWindow(fd, window_proc);
    return 0;
}
