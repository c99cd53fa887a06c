/*
 * Stand-in for Mw_eKey_Usr.dll, the USB key (eKey) middleware that 014_KeyProcessorMW and
 * 012_MKeyVB call through P/Invoke; it cannot be had. Only the functions they declare.
 * The key plugged in is the file UsbKey.txt beside this library (Plugin/CUSDECI/KeyPool/);
 * no file, no key. Its lines (plain text, key=value):
 *   UserInfo=wang|A001|3100000001|   what the key holds: user|account|company code|
 *   Pin=1234                         the user PIN
 *   Retry=3                          wrong PINs left; each wrong PIN counts down (written back),
 *                                    at 0 the key is locked and reads nothing
 * Built as libMw_eKey_Usr.so beside the callers in KeyPool/, where Mono finds it for "Mw_eKey_Usr.dll"
 * (its own mapping of X.dll to libX.so in the assembly's folder; no dllmap needed).
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define KEY_OK 0
#define KEY_ERR 1

struct key { char user[256]; char pin[64]; int retry; };

static char last_err[256] = "";

static void fail(const char *msg)
{
	snprintf(last_err, sizeof last_err, "%s", msg);
}

/* the key file: UsbKey.txt in this library's folder */
static void key_path(char *path, size_t size)
{
	Dl_info info;
	const char *slash;
	path[0] = 0;
	if (!dladdr((void *)key_path, &info) || !info.dli_fname || !(slash = strrchr(info.dli_fname, '/')))
		return;
	snprintf(path, size, "%.*s/UsbKey.txt", (int)(slash - info.dli_fname), info.dli_fname);
}

static void trim(char *s)
{
	size_t n = strlen(s);
	while (n > 0 && (s[n - 1] == '\n' || s[n - 1] == '\r' || s[n - 1] == ' '))
		s[--n] = 0;
}

/* 1 when a key is plugged in (read into k) */
static int read_key(struct key *k)
{
	char path[4096], line[512];
	FILE *f;
	key_path(path, sizeof path);
	memset(k, 0, sizeof *k);
	if (!path[0] || !(f = fopen(path, "r")))
	{
		fail("未检测到UsbKey");
		return 0;
	}
	while (fgets(line, sizeof line, f))
	{
		trim(line);
		if (!strncmp(line, "UserInfo=", 9)) snprintf(k->user, sizeof k->user, "%s", line + 9);
		else if (!strncmp(line, "Pin=", 4)) snprintf(k->pin, sizeof k->pin, "%s", line + 4);
		else if (!strncmp(line, "Retry=", 6)) k->retry = atoi(line + 6);
	}
	fclose(f);
	return 1;
}

static void write_key(const struct key *k)
{
	char path[4096];
	FILE *f;
	key_path(path, sizeof path);
	if (!(f = fopen(path, "w")))
		return;
	fprintf(f, "UserInfo=%s\nPin=%s\nRetry=%d\n", k->user, k->pin, k->retry);
	fclose(f);
}

int KeyGetDevNum(const char *pcUserID, int *plDevNum)
{
	struct key k;
	*plDevNum = read_key(&k);
	return KEY_OK;
}

int KeyGetPassErrRetry(const char *pcUserID, int lType, int *plRetry)
{
	struct key k;
	*plRetry = 0;
	if (!read_key(&k))
		return KEY_ERR;
	*plRetry = k.retry;
	return KEY_OK;
}

/* the PIN is checked as for a read; a right one is replaced */
int KeyChangeUsbPwd(const char *pcUserID, int lPassType, const char *pcOldPwd, const char *pcNewPwd)
{
	struct key k;
	if (!read_key(&k))
		return KEY_ERR;
	if (k.retry <= 0)
	{
		fail("UsbKey已锁定");
		return KEY_ERR;
	}
	if (strcmp(k.pin, pcOldPwd))
	{
		k.retry--;
		write_key(&k);
		fail("UsbKey口令错误");
		return KEY_ERR;
	}
	snprintf(k.pin, sizeof k.pin, "%s", pcNewPwd);
	write_key(&k);
	return KEY_OK;
}

/* the user data from startPos, at most lDataLen bytes, into the caller's buffer (as long as its string) */
int KeyReadUserInfo(char *pcUserID, char *pReadPass, char *pRDataBuff, int startPos, int lDataLen)
{
	struct key k;
	size_t len, room;
	if (!read_key(&k))
		return KEY_ERR;
	if (k.retry <= 0)
	{
		fail("UsbKey已锁定");
		return KEY_ERR;
	}
	if (strcmp(k.pin, pReadPass))
	{
		k.retry--;
		write_key(&k);
		fail("UsbKey口令错误");
		return KEY_ERR;
	}
	len = strlen(k.user);
	room = strlen(pRDataBuff);
	if ((size_t)lDataLen < room) room = (size_t)lDataLen;
	if (startPos < 0 || (size_t)startPos > len) startPos = (int)len;
	len -= (size_t)startPos;
	if (len > room) len = room;
	memcpy(pRDataBuff, k.user + startPos, len);
	return KEY_OK;
}

int KeyGetLastErrDesc(int lRcvBuffLen, char *lastErrorInfo)
{
	if (lastErrorInfo != NULL && lRcvBuffLen > 0)
		snprintf(lastErrorInfo, (size_t)lRcvBuffLen, "%s", last_err);
	return KEY_OK;
}
