/*
 * iomap: stand-in for Mono's removed MONO_IOMAP (Mono 6.8 here no longer has it).
 * Loaded with LD_PRELOAD into the mono process, it lets the program's Windows-style
 * paths reach the files: '\' becomes '/', and a path that does not exist as written
 * is looked up again letter-case-insensitively, one folder at a time, as Windows would.
 * It wraps the libc file calls that Mono, libgdiplus and SQLite make, and dlopen, by which
 * Mono loads the native library a DllImport names from its assembly's folder.
 */
#define _GNU_SOURCE
#include <dirent.h>
#include <dlfcn.h>
#include <errno.h>
#include <fcntl.h>
#include <limits.h>
#include <stdarg.h>
#include <stdio.h>
#include <string.h>
#include <strings.h>
#include <sys/stat.h>
#include <sys/statfs.h>
#include <sys/statvfs.h>
#include <sys/time.h>
#include <unistd.h>
#include <utime.h>

#define REAL(ret, name, args) \
	static ret (*real_##name) args; \
	if (!real_##name) real_##name = (ret (*) args) dlsym(RTLD_NEXT, #name);

static int exists(const char *p)
{
	REAL(int, lstat, (const char *, struct stat *));
	struct stat st;
	return real_lstat(p, &st) == 0;
}

/* the entry of dir whose name equals name but for letter case, into out */
static int find_nocase(const char *dir, const char *name, char *out, size_t n)
{
	REAL(DIR *, opendir, (const char *));
	DIR *d = real_opendir(*dir ? dir : "/");
	struct dirent *e;
	int found = 0;
	if (!d) return 0;
	while (!found && (e = readdir(d)) != NULL)
		if (strcasecmp(e->d_name, name) == 0) {
			snprintf(out, n, "%s", e->d_name);
			found = 1;
		}
	closedir(d);
	return found;
}

/* the path as the file system has it; create: the last part may be new */
static const char *fix(const char *path, char *buf)
{
	char tmp[PATH_MAX], part[NAME_MAX + 1];
	char *s, *save;
	size_t len;
	if (!path || strlen(path) >= PATH_MAX) return path;
	if (!strchr(path, '\\') && exists(path)) return path;
	snprintf(tmp, sizeof tmp, "%s", path);
	for (s = tmp; *s; s++) if (*s == '\\') *s = '/';
	if (exists(tmp)) { strcpy(buf, tmp); return buf; }
	buf[0] = '\0';
	len = 0;
	if (tmp[0] == '/') { strcpy(buf, "/"); len = 1; }
	for (s = strtok_r(tmp, "/", &save); s; s = strtok_r(NULL, "/", &save)) {
		char dir[PATH_MAX];
		snprintf(dir, sizeof dir, "%s", len ? buf : ".");
		if (len && buf[len - 1] != '/') { buf[len++] = '/'; buf[len] = '\0'; }
		snprintf(part, sizeof part, "%s", s);
		if (strcmp(s, ".") && strcmp(s, "..")) {
			char probe[PATH_MAX];
			snprintf(probe, sizeof probe, "%s%s", buf, s);
			if (!exists(probe)) find_nocase(dir, s, part, sizeof part);
		}
		len += snprintf(buf + len, PATH_MAX - len, "%s", part);
		if (len >= PATH_MAX) return path;
	}
	return buf;
}

int open(const char *p, int flags, ...)
{
	REAL(int, open, (const char *, int, ...));
	char b[PATH_MAX];
	mode_t m = 0;
	if (flags & (O_CREAT | O_TMPFILE)) { va_list ap; va_start(ap, flags); m = va_arg(ap, int); va_end(ap); }
	return real_open(fix(p, b), flags, m);
}

int open64(const char *p, int flags, ...)
{
	REAL(int, open64, (const char *, int, ...));
	char b[PATH_MAX];
	mode_t m = 0;
	if (flags & (O_CREAT | O_TMPFILE)) { va_list ap; va_start(ap, flags); m = va_arg(ap, int); va_end(ap); }
	return real_open64(fix(p, b), flags, m);
}

FILE *fopen(const char *p, const char *mode)
{
	REAL(FILE *, fopen, (const char *, const char *));
	char b[PATH_MAX];
	return real_fopen(fix(p, b), mode);
}

FILE *fopen64(const char *p, const char *mode)
{
	REAL(FILE *, fopen64, (const char *, const char *));
	char b[PATH_MAX];
	return real_fopen64(fix(p, b), mode);
}

#define WRAP1(ret, name, T) \
	ret name(const char *p, T a) { REAL(ret, name, (const char *, T)); char b[PATH_MAX]; return real_##name(fix(p, b), a); }
WRAP1(int, stat, struct stat *)
WRAP1(int, lstat, struct stat *)
WRAP1(int, stat64, struct stat64 *)
WRAP1(int, lstat64, struct stat64 *)
WRAP1(int, access, int)
WRAP1(int, chmod, mode_t)
WRAP1(int, statfs, struct statfs *)
WRAP1(int, statvfs, struct statvfs *)
WRAP1(int, utime, const struct utimbuf *)

#define WRAP0(ret, name) \
	ret name(const char *p) { REAL(ret, name, (const char *)); char b[PATH_MAX]; return real_##name(fix(p, b)); }
WRAP0(DIR *, opendir)
WRAP0(int, rmdir)
WRAP0(int, unlink)
WRAP0(int, chdir)

ssize_t readlink(const char *p, char *out, size_t n)
{
	REAL(ssize_t, readlink, (const char *, char *, size_t));
	char b[PATH_MAX];
	return real_readlink(fix(p, b), out, n);
}

/* a new folder: its parents are made too, as Windows code that builds "a\b\c" expects */
int mkdir(const char *p, mode_t m)
{
	REAL(int, mkdir, (const char *, mode_t));
	char b[PATH_MAX], *s;
	const char *f = fix(p, b);
	int r = real_mkdir(f, m);
	if (r == 0 || errno != ENOENT || f != b) return r;
	for (s = b + 1; *s; s++)
		if (*s == '/') { *s = '\0'; if (!exists(b)) real_mkdir(b, 0777); *s = '/'; }
	return real_mkdir(b, m);
}

int utimes(const char *p, const struct timeval t[2])
{
	REAL(int, utimes, (const char *, const struct timeval *));
	char b[PATH_MAX];
	return real_utimes(fix(p, b), t);
}

char *realpath(const char *p, char *out)
{
	REAL(char *, realpath, (const char *, char *));
	char b[PATH_MAX];
	return real_realpath(fix(p, b), out);
}

#define WRAP2(name) \
	int name(const char *from, const char *to) { REAL(int, name, (const char *, const char *)); char b1[PATH_MAX], b2[PATH_MAX]; return real_##name(fix(from, b1), fix(to, b2)); }
WRAP2(rename)
WRAP2(link)
WRAP2(symlink)

void *gdiptext_dlopen(void *(*real_dlopen)(const char *, int), const char *p, int flags);

/* a library given by path (not a bare name, which the loader looks for in the system's folders);
 * libgdiplus through gdiptext.c */
void *dlopen(const char *p, int flags)
{
	REAL(void *, dlopen, (const char *, int));
	char b[PATH_MAX];
	if (p && strstr(p, "libgdiplus.so")) return gdiptext_dlopen(real_dlopen, p, flags);
	return real_dlopen(p && strchr(p, '/') ? fix(p, b) : p, flags);
}
