/* Stand-in for the IM SDK's C library (imsdk): the IM service of this process. Login needs a non-empty
   user and signature; a sent message is answered through the send callback, then delivered to the
   receive callbacks as the service delivers it to the members of its conversation. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>

typedef void (*TIMCommCallback)(int code, const char *desc, const char *json_params, void *user_data);
typedef void (*TIMRecvNewMsgCallback)(const char *json_msg_array, void *user_data);
typedef void (*TIMKickedOfflineCallback)(void *user_data);

enum { TIM_SUCC = 0, TIM_ERR_SDKUNINIT = -1, TIM_ERR_NOTLOGIN = -2, TIM_ERR_JSON = -3, TIM_ERR_PARAM = -4,
       TIM_ERR_CONV = -5 };

static int inited, msgSeq;
static char *user;
static struct { TIMRecvNewMsgCallback cb; void *ud; } recv[16];
static int nrecv;

int TIMSetConfig(const char *json_config, TIMCommCallback cb, void *user_data)
{
    if (!json_config || json_config[0] != '{') return TIM_ERR_JSON;
    if (cb) cb(TIM_SUCC, "", json_config, user_data);
    return TIM_SUCC;
}

int TIMInit(int sdk_app_id, const char *json_sdk_config)
{
    inited = sdk_app_id != 0;
    return inited ? TIM_SUCC : TIM_ERR_PARAM;
}

int TIMUninit(void)
{
    free(user);
    user = NULL;
    inited = 0;
    return TIM_SUCC;
}

const char *TIMGetSDKVersion(void)
{
    return "1.0.0 (imsdk stand-in)";
}

int TIMLogin(const char *user_id, const char *user_sig, TIMCommCallback cb, void *user_data)
{
    int code = !inited ? TIM_ERR_SDKUNINIT : !user_id || !*user_id || !user_sig || !*user_sig ? TIM_ERR_PARAM : TIM_SUCC;
    if (code != TIM_SUCC) return code;
    free(user);
    user = strdup(user_id);
    if (cb) cb(TIM_SUCC, "", "", user_data);
    return TIM_SUCC;
}

int TIMLogout(TIMCommCallback cb, void *user_data)
{
    if (!user) return TIM_ERR_NOTLOGIN;
    free(user);
    user = NULL;
    if (cb) cb(TIM_SUCC, "", "", user_data);
    return TIM_SUCC;
}

void TIMAddRecvNewMsgCallback(TIMRecvNewMsgCallback cb, void *user_data)
{
    if (cb && nrecv < 16) {
        recv[nrecv].cb = cb;
        recv[nrecv++].ud = user_data;
    }
}

/* Nobody else logs in as this user here, so the service never kicks the session off. */
void TIMSetKickedOfflineCallback(TIMKickedOfflineCallback cb, void *user_data)
{
}

/* The service stamps the message (sender, id, server time) and hands it to every member. */
int TIMMsgSendNewMsg(const char *conv_id, int conv_type, const char *json_msg_param, TIMCommCallback cb, void *user_data)
{
    if (!user) return TIM_ERR_NOTLOGIN;
    if (!conv_id || !*conv_id) return TIM_ERR_CONV;
    if (!json_msg_param || json_msg_param[0] != '{') return TIM_ERR_JSON;
    size_t n = strlen(json_msg_param) + strlen(user) * 2 + 128;
    char *msg = malloc(n), *p = msg;
    p += sprintf(p, "{\"message_msg_id\":\"%d\",\"message_server_time\":%ld,\"message_sender\":\"", ++msgSeq, (long)time(NULL));
    for (const char *u = user; *u; u++) {
        if (*u == '"' || *u == '\\') *p++ = '\\';
        *p++ = *u;
    }
    p += sprintf(p, "\"%s%s", json_msg_param[1] == '}' ? "" : ",", json_msg_param + 1);
    if (cb) cb(TIM_SUCC, "", msg, user_data);
    char *array = malloc(strlen(msg) + 3);
    sprintf(array, "[%s]", msg);
    for (int i = 0; i < nrecv; i++) recv[i].cb(array, recv[i].ud);
    free(array);
    free(msg);
    return TIM_SUCC;
}
