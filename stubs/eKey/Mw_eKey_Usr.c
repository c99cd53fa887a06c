/*
 * Stand-in for Mw_eKey_Usr.dll, the USB key (eKey) middleware that 014_KeyProcessorMW and
 * 012_MKeyVB call through P/Invoke; it cannot be had. Only the functions they declare.
 * There is no USB key here: KeyGetDevNum finds none, every other call fails ("no key").
 * Built as libMw_eKey_Usr.so beside the callers in Plugin/CUSDECI/KeyPool/, where Mono looks
 * for "Mw_eKey_Usr.dll".
 */
#include <stdio.h>

#define KEY_OK 0
#define KEY_NO_KEY 1

static const char *no_key = "未检测到UsbKey";

int KeyGetDevNum(const char *pcUserID, int *plDevNum)
{
	*plDevNum = 0;
	return KEY_OK;
}

int KeyGetPassErrRetry(const char *pcUserID, int lType, int *plRetry)
{
	*plRetry = 0;
	return KEY_NO_KEY;
}

int KeyChangeUsbPwd(const char *pcUserID, int lPassType, const char *pcOldPwd, const char *pcNewPwd)
{
	return KEY_NO_KEY;
}

int KeyReadUserInfo(char *pcUserID, char *pReadPass, char *pRDataBuff, int startPos, int lDataLen)
{
	return KEY_NO_KEY;
}

int KeyGetLastErrDesc(int lRcvBuffLen, char *lastErrorInfo)
{
	if (lastErrorInfo != NULL && lRcvBuffLen > 0)
		snprintf(lastErrorInfo, (size_t)lRcvBuffLen, "%s", no_key);
	return KEY_OK;
}
