/* Stand-in for the timwarpper library (the IM service behind underscore-named entry points). Login
   needs a non-empty user and signature; a sent message's custom data is delivered unchanged to the
   receive callbacks, as the service hands it to the members of its conversation. */
#include <stdlib.h>
#include <string.h>

typedef void (*TIMRecvNewMsgCallback)(const char *json_msg_array, void *user_data);

enum { TIM_SUCC = 0, TIM_ERR_SDKUNINIT = -1, TIM_ERR_NOTLOGIN = -2, TIM_ERR_JSON = -3, TIM_ERR_PARAM = -4,
       TIM_ERR_CONV = -5 };

static int inited;
static char *user;
static struct { TIMRecvNewMsgCallback cb; void *ud; } recv[16];
static int nrecv;

int _TIMInit(int appId, const char *accountType, void *userData)
{
    inited = appId != 0;
    return inited ? TIM_SUCC : TIM_ERR_PARAM;
}

int _TIMUninit(void)
{
    free(user);
    user = NULL;
    inited = 0;
    return TIM_SUCC;
}

const char *_TIMGetSDKVersion(void)
{
    return "1.0.0 (timwarpper stand-in)";
}

int _TIMLogin(const char *userId, const char *userSig, void *userData)
{
    if (!inited) return TIM_ERR_SDKUNINIT;
    if (!userId || !*userId || !userSig || !*userSig) return TIM_ERR_PARAM;
    free(user);
    user = strdup(userId);
    return TIM_SUCC;
}

void _TIMLogout(void *userData)
{
    free(user);
    user = NULL;
}

void _TIMAddRecvNewMsgCallback(TIMRecvNewMsgCallback cb, void *userData)
{
    if (cb && nrecv < 16) {
        recv[nrecv].cb = cb;
        recv[nrecv++].ud = userData;
    }
}

int _TIMMsgSendNewMsg(const char *convId, int convType, const char *jsonParam, void *userData)
{
    if (!user) return TIM_ERR_NOTLOGIN;
    if (!convId || !*convId) return TIM_ERR_CONV;
    if (!jsonParam || !*jsonParam) return TIM_ERR_JSON;
    for (int i = 0; i < nrecv; i++) recv[i].cb(jsonParam, recv[i].ud);
    return TIM_SUCC;
}
