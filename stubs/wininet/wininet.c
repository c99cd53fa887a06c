/*
 * Stand-in for wininet.dll (and kernel32's SetLastError/GetLastError), which 004's FtpDll calls
 * through P/Invoke to reach the customs FTP server; Linux has neither. Only the functions FtpDll
 * declares, with its argument types (DWORD "uint" 32 bits, "bool" a 4-byte BOOL, strings
 * UTF-8). Built as libwininet.so beside FtpDll in Plugin/CUSDECI/SendRsv/ and mapped there by
 * com.obvolor.cusdeci.logical.ftp.dll.config (Mono dllmap).
 *
 * The "FTP server" is a local folder: InternetConnect's server name (the FTP host of the system
 * parameters) is the path of the folder that stands for the server's root; user and password are
 * taken as given. Remote paths ("/temp/a.txt", "a.txt") are resolved under that folder from the
 * current directory. Errors are reported as wininet does: the call fails and the thread's last
 * error (which FtpDll reads back, see keep_error) says why; a refused FTP command is ERROR_INTERNET_EXTENDED_ERROR
 * with the server's answer in InternetGetLastResponseInfo.
 */
#include <dirent.h>
#include <errno.h>
#include <fnmatch.h>
#include <limits.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <unistd.h>

#define ERROR_FILE_NOT_FOUND 2
#define ERROR_INVALID_HANDLE 6
#define ERROR_NO_MORE_FILES 18
#define ERROR_FILE_EXISTS 80
#define ERROR_INVALID_PARAMETER 87
#define ERROR_INSUFFICIENT_BUFFER 122
#define ERROR_INTERNET_EXTENDED_ERROR 12003
#define ERROR_INTERNET_CANNOT_CONNECT 12029
#define CONNECTION_LAN 0x02
#define FILE_ATTRIBUTE_DIRECTORY 0x10
#define FILE_ATTRIBUTE_NORMAL 0x80

typedef int BOOL;

/* WIN32_FIND_DATAA, as FtpDll.FileData lays it out */
typedef struct {
	int attributes;
	int times[6];
	int size_high, size_low;
	int reserved0, reserved1;
	char name[256];
	char alternate[14];
} FIND_DATA;

enum { H_SESSION = 1, H_CONNECT, H_FIND, H_FILE };

typedef struct {
	int magic, type;
	char root[PATH_MAX];      /* H_CONNECT: the server's folder */
	char cwd[PATH_MAX];       /* H_CONNECT: current directory, "/..." */
	char **names;             /* H_FIND: the entries left to give */
	int *dirs;
	int count, next;
	char dir[PATH_MAX];       /* H_FIND: folder of the entries */
	long long size;           /* H_FILE */
} HANDLE;

#define MAGIC 0x46545021

static __thread unsigned int last_error;
static __thread char response[512];

unsigned int SetLastError(unsigned int code) { last_error = code; return 0; }
unsigned int GetLastError(void) { return last_error; }

/* FtpDll reads the last error with Marshal.GetLastWin32Error (SetLastError=true), which under Mono is the
 * errno that a call leaves: each wininet function leaves the thread's last error there as it returns */
static void keep_error(int *unused) { (void)unused; errno = (int)last_error; }
#define KEEP_ERROR int keep_error_ __attribute__((cleanup(keep_error))) = 0

static void *fail(unsigned int code) { last_error = code; return NULL; }

/* a refused FTP command: extended error, with the server's answer */
static void *refuse(int reply, const char *what, const char *path)
{
	snprintf(response, sizeof response, "%d %s: %s\r\n", reply, path, what);
	return fail(ERROR_INTERNET_EXTENDED_ERROR);
}

static HANDLE *handle(void *h, int type)
{
	HANDLE *p = h;
	if (!p || p->magic != MAGIC || (type && p->type != type)) return fail(ERROR_INVALID_HANDLE);
	return p;
}

static HANDLE *make(int type)
{
	HANDLE *p = calloc(1, sizeof *p);
	p->magic = MAGIC;
	p->type = type;
	return p;
}

/* the local path of a remote name: under the server's folder, from the current directory */
static void local_path(HANDLE *c, const char *name, char *out)
{
	char path[PATH_MAX * 2], *parts[PATH_MAX / 2], *s, *save;
	int n = 0, i, len;
	snprintf(path, sizeof path, "%s/%s", name[0] == '/' || name[0] == '\\' ? "" : c->cwd, name);
	for (s = path; *s; s++) if (*s == '\\') *s = '/';
	for (s = strtok_r(path, "/", &save); s; s = strtok_r(NULL, "/", &save)) {
		if (!strcmp(s, ".")) continue;
		if (!strcmp(s, "..")) { if (n) n--; continue; }   /* never above the root */
		parts[n++] = s;
	}
	len = snprintf(out, PATH_MAX, "%s", c->root);
	for (i = 0; i < n && len < PATH_MAX; i++) len += snprintf(out + len, PATH_MAX - len, "/%s", parts[i]);
}

/* the remote path ("/a/b") of a name, for the current directory */
static void remote_path(HANDLE *c, const char *name, char *out)
{
	char full[PATH_MAX];
	local_path(c, name, full);
	snprintf(out, PATH_MAX, "%s", full[strlen(c->root)] ? full + strlen(c->root) : "/");
}

static int is_dir(const char *p) { struct stat st; return stat(p, &st) == 0 && S_ISDIR(st.st_mode); }
static int is_file(const char *p) { struct stat st; return stat(p, &st) == 0 && S_ISREG(st.st_mode); }

static int copy(const char *from, const char *to)
{
	char buf[65536];
	size_t n;
	FILE *in = fopen(from, "rb"), *out;
	if (!in) return 0;
	out = fopen(to, "wb");
	if (!out) { fclose(in); return 0; }
	while ((n = fread(buf, 1, sizeof buf, in)) > 0) fwrite(buf, 1, n, out);
	fclose(in);
	return fclose(out) == 0;
}

void *InternetOpen(const char *agent, unsigned int access, const char *proxy, const char *bypass, unsigned int flags)
{
	KEEP_ERROR;
	return make(H_SESSION);
}

void *InternetConnect(void *session, const char *server, unsigned int port, const char *user,
	const char *password, unsigned int service, unsigned int flags, unsigned int context)
{
	KEEP_ERROR;
	HANDLE *c;
	if (!handle(session, H_SESSION)) return NULL;
	if (!server || !*server || !is_dir(server)) return fail(ERROR_INTERNET_CANNOT_CONNECT);
	c = make(H_CONNECT);
	snprintf(c->root, sizeof c->root, "%s", server);
	strcpy(c->cwd, "/");
	return c;
}

BOOL InternetGetConnectedState(unsigned int *flags, unsigned int reserved)
{
	KEEP_ERROR;
	*flags = CONNECTION_LAN;
	return 1;
}

BOOL InternetGetLastResponseInfo(unsigned int *error, char *buffer, unsigned int *length)
{
	KEEP_ERROR;
	unsigned int need = (unsigned int)strlen(response) + 1;
	*error = (unsigned int)atoi(response);
	if (!buffer || *length < need) {
		*length = need;
		last_error = ERROR_INSUFFICIENT_BUFFER;
		return 0;
	}
	memcpy(buffer, response, need);
	*length = need - 1;
	return 1;
}

BOOL FtpSetCurrentDirectory(void *connect, const char *dir)
{
	KEEP_ERROR;
	HANDLE *c = handle(connect, H_CONNECT);
	char full[PATH_MAX], remote[PATH_MAX];
	if (!c) return 0;
	if (!dir) return !!fail(ERROR_INVALID_PARAMETER);
	local_path(c, dir, full);
	if (!is_dir(full)) return !!refuse(550, "No such directory", dir);
	remote_path(c, dir, remote);
	snprintf(c->cwd, sizeof c->cwd, "%s", remote);
	return 1;
}

static void fill(HANDLE *f, FIND_DATA *data)
{
	char full[PATH_MAX];
	struct stat st;
	const char *name = f->names[f->next];
	memset(data, 0, sizeof *data);
	snprintf(full, sizeof full, "%s/%s", f->dir, name);
	if (stat(full, &st) == 0 && !S_ISDIR(st.st_mode)) {
		data->size_low = (int)(st.st_size & 0xffffffff);
		data->size_high = (int)(st.st_size >> 32);
	}
	data->attributes = f->dirs[f->next] ? FILE_ATTRIBUTE_DIRECTORY : FILE_ATTRIBUTE_NORMAL;
	snprintf(data->name, sizeof data->name, "%s", name);
	f->next++;
}

/* the entries of a folder (a path naming a folder, or a pattern with * or ? in its last part), or one file */
void *FtpFindFirstFile(void *connect, const char *search, FIND_DATA *data, unsigned int flags, unsigned int context)
{
	KEEP_ERROR;
	HANDLE *c = handle(connect, H_CONNECT), *f;
	char full[PATH_MAX], pattern[PATH_MAX] = "*", *slash;
	DIR *d;
	struct dirent *e;
	if (!c) return NULL;
	if (!data) return fail(ERROR_INVALID_PARAMETER);
	local_path(c, search && *search ? search : ".", full);
	if (!is_dir(full)) {
		slash = strrchr(full, '/');
		snprintf(pattern, sizeof pattern, "%s", slash + 1);
		*slash = '\0';
	}
	if (!(d = opendir(full))) return fail(ERROR_NO_MORE_FILES);
	f = make(H_FIND);
	snprintf(f->dir, sizeof f->dir, "%s", full);
	while ((e = readdir(d)) != NULL) {
		char entry[PATH_MAX];
		if (!strcmp(e->d_name, ".") || !strcmp(e->d_name, "..") || fnmatch(pattern, e->d_name, 0)) continue;
		snprintf(entry, sizeof entry, "%s/%s", full, e->d_name);
		f->names = realloc(f->names, (f->count + 1) * sizeof *f->names);
		f->dirs = realloc(f->dirs, (f->count + 1) * sizeof *f->dirs);
		f->names[f->count] = strdup(e->d_name);
		f->dirs[f->count++] = is_dir(entry);
	}
	closedir(d);
	if (!f->count) { free(f); return fail(ERROR_NO_MORE_FILES); }
	fill(f, data);
	return f;
}

BOOL InternetFindNextFile(void *find, FIND_DATA *data)
{
	KEEP_ERROR;
	HANDLE *f = handle(find, H_FIND);
	if (!f) return 0;
	if (!data) return !!fail(ERROR_INVALID_PARAMETER);
	if (f->next >= f->count) return !!fail(ERROR_NO_MORE_FILES);
	fill(f, data);
	return 1;
}

BOOL FtpGetFile(void *connect, const char *remote, const char *local, BOOL fail_if_exists,
	unsigned int attributes, unsigned int flags, unsigned int context)
{
	KEEP_ERROR;
	HANDLE *c = handle(connect, H_CONNECT);
	char full[PATH_MAX];
	if (!c) return 0;
	local_path(c, remote, full);
	if (!is_file(full)) return !!refuse(550, "No such file", remote);
	if (fail_if_exists && access(local, F_OK) == 0) return !!fail(ERROR_FILE_EXISTS);
	if (!copy(full, local)) return !!fail(ERROR_FILE_NOT_FOUND);
	return 1;
}

BOOL FtpPutFile(void *connect, const char *local, const char *remote, unsigned int flags, unsigned int context)
{
	KEEP_ERROR;
	HANDLE *c = handle(connect, H_CONNECT);
	char full[PATH_MAX];
	if (!c) return 0;
	if (!is_file(local)) return !!fail(ERROR_FILE_NOT_FOUND);
	local_path(c, remote, full);
	if (!copy(local, full)) return !!refuse(553, "Could not create file", remote);
	return 1;
}

BOOL FtpRenameFile(void *connect, const char *existing, const char *new_name)
{
	KEEP_ERROR;
	HANDLE *c = handle(connect, H_CONNECT);
	char from[PATH_MAX], to[PATH_MAX];
	if (!c) return 0;
	local_path(c, existing, from);
	local_path(c, new_name, to);
	if (!is_file(from)) return !!refuse(550, "No such file", existing);
	if (rename(from, to) != 0) return !!refuse(553, "Rename failed", new_name);
	return 1;
}

BOOL FtpDeleteFile(void *connect, const char *name)
{
	KEEP_ERROR;
	HANDLE *c = handle(connect, H_CONNECT);
	char full[PATH_MAX];
	if (!c) return 0;
	local_path(c, name, full);
	if (!is_file(full) || unlink(full) != 0) return !!refuse(550, "No such file", name);
	return 1;
}

/* FtpDll opens a remote file only to ask its size (GENERIC_READ) */
void *FtpOpenFile(void *connect, const char *name, unsigned int access, unsigned int flags, unsigned int context)
{
	KEEP_ERROR;
	HANDLE *c = handle(connect, H_CONNECT), *f;
	char full[PATH_MAX];
	struct stat st;
	if (!c) return NULL;
	local_path(c, name, full);
	if (stat(full, &st) != 0 || !S_ISREG(st.st_mode)) return refuse(550, "No such file", name);
	f = make(H_FILE);
	f->size = st.st_size;
	return f;
}

unsigned int FtpGetFileSize(void *file, unsigned int *high)
{
	KEEP_ERROR;
	HANDLE *f = handle(file, H_FILE);
	if (!f) { *high = 0; return 0xffffffff; }
	*high = (unsigned int)(f->size >> 32);
	return (unsigned int)(f->size & 0xffffffff);
}

/* find and file handles are freed; sessions and connections are kept (FtpDll closes only the
   session and keeps its connection's handle value, so that memory is not given back) */
BOOL InternetCloseHandle(void *h)
{
	KEEP_ERROR;
	HANDLE *p = handle(h, 0);
	int i;
	if (!p) return 0;
	if (p->type == H_FIND) {
		for (i = 0; i < p->count; i++) free(p->names[i]);
		free(p->names);
		free(p->dirs);
	}
	if (p->type == H_FIND || p->type == H_FILE) {
		p->magic = 0;
		free(p);
	}
	return 1;
}
