/* Stand-in for the native plug-in etFontPlugin (data packs and zlib) that LPK_Manager and GoblinRes import.
 * A pack is a folder of files; an update (delta) is a folder or a tar archive of the files to lay over it. A texture entry is a file whose first 4 bytes (little endian) are its usrData0
 * (width bits 0-11, height bits 12-23, format bits 24-31), followed by its pixel data. The etZlib* calls hand
 * on to the machine's zlib. Nothing is drawn: committing a texture only reads its pixel data. */
#include <dirent.h>
#include <errno.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <zlib.h>

#define EXPORT __attribute__((visibility("default")))

typedef struct { int FileId; int Size; unsigned int usrData0; } LPK_FileInfoWrapper;

static char *s_packPath;
static char **s_names;
static int s_nameCnt, s_nameCap;

static int pack_file(const char *root, const char *name, char *out, size_t n)
{
    if (!root || !name) return -1;
    return snprintf(out, n, "%s/%s", root, name) < (int)n ? 0 : -1;
}

static int name_id(const char *name)
{
    for (int i = 0; i < s_nameCnt; i++)
        if (strcmp(s_names[i], name) == 0) return i;
    if (s_nameCnt == s_nameCap) {
        int cap = s_nameCap ? s_nameCap * 2 : 64;
        char **t = realloc(s_names, cap * sizeof(char *));
        if (!t) return -1;
        s_names = t;
        s_nameCap = cap;
    }
    s_names[s_nameCnt] = strdup(name);
    return s_nameCnt++;
}

static long file_size(const char *path)
{
    struct stat st;
    if (stat(path, &st) != 0 || !S_ISREG(st.st_mode)) return -1;
    return (long)st.st_size;
}

/* Reads len bytes at offset off of the entry into dst. */
static int read_entry(int id, long off, void *dst, long len)
{
    char path[4096];
    if (id < 0 || id >= s_nameCnt || pack_file(s_packPath, s_names[id], path, sizeof path) < 0) return -1;
    FILE *f = fopen(path, "rb");
    if (!f) return -1;
    int ok = fseek(f, off, SEEK_SET) == 0 && (long)fread(dst, 1, len, f) == len;
    fclose(f);
    return ok ? 0 : -1;
}

/* The pack's version is the number in its file "version"; 0 when it matches val1, -1 otherwise. */
EXPORT int LPK_CheckExtData(const char *extDataPath, unsigned int val1, unsigned int val2)
{
    char path[4096];
    unsigned int ver;
    (void)val2;
    if (pack_file(extDataPath, "version", path, sizeof path) < 0) return -1;
    FILE *f = fopen(path, "r");
    if (!f) return -1;
    int n = fscanf(f, "%u", &ver);
    fclose(f);
    return n == 1 && ver == val1 ? 0 : -1;
}

static int copy_file(const char *src, const char *dst)
{
    char buf[65536];
    size_t n;
    int rc = 0;
    FILE *in = fopen(src, "rb"), *out = in ? fopen(dst, "wb") : NULL;
    if (!in || !out) rc = -1;
    while (rc == 0 && (n = fread(buf, 1, sizeof buf, in)) > 0)
        if (fwrite(buf, 1, n, out) != n) rc = -1;
    if (in) fclose(in);
    if (out && fclose(out) != 0) rc = -1;
    return rc;
}

/* Copies every file of the delta folder over the pack folder, keeping sub-folders. */
static int merge_dir(const char *dst, const char *src)
{
    DIR *d = opendir(src);
    struct dirent *e;
    int rc = 0;
    if (!d) return -1;
    if (mkdir(dst, 0755) != 0 && errno != EEXIST) rc = -1;
    while (rc == 0 && (e = readdir(d)) != NULL) {
        char s[4096], t[4096];
        struct stat st;
        if (strcmp(e->d_name, ".") == 0 || strcmp(e->d_name, "..") == 0) continue;
        if (pack_file(src, e->d_name, s, sizeof s) < 0 || pack_file(dst, e->d_name, t, sizeof t) < 0 || stat(s, &st) != 0)
            rc = -1;
        else if (S_ISDIR(st.st_mode))
            rc = merge_dir(t, s);
        else
            rc = copy_file(s, t);
    }
    closedir(d);
    return rc;
}

/* Makes the folders above a file's path. */
static int make_dirs(char *path)
{
    for (char *p = strchr(path + 1, '/'); p; p = strchr(p + 1, '/')) {
        *p = 0;
        int rc = mkdir(path, 0755) != 0 && errno != EEXIST ? -1 : 0;
        *p = '/';
        if (rc < 0) return -1;
    }
    return 0;
}

/* A delta that is one file is a tar archive: each regular file in it is written over the pack. */
static int merge_tar(const char *dst, const char *tarPath)
{
    unsigned char h[512];
    char buf[65536];
    int rc = 0;
    FILE *in = fopen(tarPath, "rb");
    if (!in) return -1;
    while (rc == 0 && fread(h, 1, sizeof h, in) == sizeof h && h[0] != 0) {
        char name[101], t[4096];
        long size = strtol((char *)h + 124, NULL, 8), pad = (512 - size % 512) % 512;
        snprintf(name, sizeof name, "%.100s", (char *)h);
        char *n = strncmp(name, "./", 2) == 0 ? name + 2 : name;
        if ((h[156] == '0' || h[156] == 0) && *n) {
            FILE *out = NULL;
            if (pack_file(dst, n, t, sizeof t) < 0 || make_dirs(t) < 0 || !(out = fopen(t, "wb"))) rc = -1;
            for (long left = size; rc == 0 && left > 0;) {
                size_t k = fread(buf, 1, left < (long)sizeof buf ? (size_t)left : sizeof buf, in);
                if (k == 0 || fwrite(buf, 1, k, out) != k) rc = -1;
                left -= (long)k;
            }
            if (out && fclose(out) != 0) rc = -1;
        } else if (fseek(in, size, SEEK_CUR) != 0) rc = -1;
        if (rc == 0 && fseek(in, pad, SEEK_CUR) != 0) rc = -1;
    }
    fclose(in);
    return rc;
}

EXPORT int LPK_MergeExtData(const char *extDataPath, const char *deltaPak)
{
    if (!extDataPath || !deltaPak) return -1;
    return file_size(deltaPak) >= 0 ? merge_tar(extDataPath, deltaPak) : merge_dir(extDataPath, deltaPak);
}

EXPORT int LPK_RelaseExtData(void)
{
    for (int i = 0; i < s_nameCnt; i++) free(s_names[i]);
    free(s_names);
    s_names = NULL;
    s_nameCnt = s_nameCap = 0;
    free(s_packPath);
    s_packPath = NULL;
    return 0;
}

EXPORT int LPK_InitExtData(const char *extDataPath)
{
    struct stat st;
    LPK_RelaseExtData();
    if (!extDataPath || stat(extDataPath, &st) != 0 || !S_ISDIR(st.st_mode)) return -1;
    s_packPath = strdup(extDataPath);
    return 0;
}

EXPORT int LPK_GetExtDataFileInfo(const char *texPath, LPK_FileInfoWrapper *fileInfo)
{
    char path[4096];
    long size;
    if (!fileInfo || pack_file(s_packPath, texPath, path, sizeof path) < 0 || (size = file_size(path)) < 0) return -1;
    fileInfo->FileId = name_id(texPath);
    fileInfo->Size = (int)size;
    fileInfo->usrData0 = 0;
    return fileInfo->FileId < 0 ? -1 : 0;
}

EXPORT int LPK_ReadExtDataFile(LPK_FileInfoWrapper *fileInfo, void *pData)
{
    if (!fileInfo || !pData) return -1;
    return read_entry(fileInfo->FileId, 0, pData, fileInfo->Size);
}

EXPORT int LPK_GetExtDataTexInfo(const char *texPath, LPK_FileInfoWrapper *fileInfo)
{
    unsigned char h[4];
    if (LPK_GetExtDataFileInfo(texPath, fileInfo) < 0 || fileInfo->Size < 4 || read_entry(fileInfo->FileId, 0, h, 4) < 0)
        return -1;
    fileInfo->usrData0 = h[0] | h[1] << 8 | h[2] << 16 | (unsigned int)h[3] << 24;
    fileInfo->Size -= 4;
    return 0;
}

EXPORT int LPK_TexCommitImage(LPK_FileInfoWrapper *fileInfo, int glName)
{
    if (!fileInfo || glName == 0 || fileInfo->Size < 0) return -1;
    void *pixels = malloc(fileInfo->Size ? fileInfo->Size : 1);
    int rc = pixels ? read_entry(fileInfo->FileId, 4, pixels, fileInfo->Size) : -1;
    free(pixels);
    return rc;
}

/* zlib contexts: the source is copied, since the caller's buffer is only held for the Begin call. */
#define MAX_CTX 16
typedef struct { int used, deflating; z_stream zs; unsigned char *src; } ZCtx;
static ZCtx s_ctx[MAX_CTX];

static int z_begin(const unsigned char *srcBuf, int srcBufLen, int deflating)
{
    if (!srcBuf || srcBufLen < 0) return -1;
    for (int i = 0; i < MAX_CTX; i++) {
        ZCtx *c = &s_ctx[i];
        if (c->used) continue;
        memset(c, 0, sizeof *c);
        c->src = malloc(srcBufLen ? srcBufLen : 1);
        if (!c->src) return -1;
        memcpy(c->src, srcBuf, srcBufLen);
        c->zs.next_in = c->src;
        c->zs.avail_in = srcBufLen;
        if ((deflating ? deflateInit(&c->zs, Z_DEFAULT_COMPRESSION) : inflateInit(&c->zs)) != Z_OK) {
            free(c->src);
            return -1;
        }
        c->used = 1;
        c->deflating = deflating;
        return i;
    }
    return -1;
}

/* 1: done; 0: the output space is full, call again with more; -1: error. *pDstSize in: space, out: bytes written. */
static int z_do(int ctxId, int deflating, unsigned char *dstBuf, int dstBufStart, int *pDstSize)
{
    if (ctxId < 0 || ctxId >= MAX_CTX || !s_ctx[ctxId].used || s_ctx[ctxId].deflating != deflating || !dstBuf || !pDstSize)
        return -1;
    z_stream *zs = &s_ctx[ctxId].zs;
    int space = *pDstSize;
    zs->next_out = dstBuf + dstBufStart;
    zs->avail_out = space;
    int r = deflating ? deflate(zs, Z_FINISH) : inflate(zs, Z_NO_FLUSH);
    *pDstSize = space - (int)zs->avail_out;
    if (r == Z_STREAM_END) return 1;
    if ((r == Z_OK || r == Z_BUF_ERROR) && zs->avail_out == 0) return 0;
    return -1;
}

static int z_end(int ctxId, int deflating)
{
    if (ctxId < 0 || ctxId >= MAX_CTX || !s_ctx[ctxId].used || s_ctx[ctxId].deflating != deflating) return -1;
    ZCtx *c = &s_ctx[ctxId];
    if (deflating) deflateEnd(&c->zs); else inflateEnd(&c->zs);
    free(c->src);
    c->used = 0;
    return 0;
}

EXPORT int etZlibBeginUncompress(const unsigned char *srcBuf, int srcBufLen) { return z_begin(srcBuf, srcBufLen, 0); }
EXPORT int etZlibDoUncompress(int CtxId, unsigned char *dstBuf, int dstBufStart, int *pDstBufSize) { return z_do(CtxId, 0, dstBuf, dstBufStart, pDstBufSize); }
EXPORT int etZlibEndUncompress(int CtxId) { return z_end(CtxId, 0); }
EXPORT int etZlibBeginCompress(const unsigned char *srcBuf, int srcBufLen) { return z_begin(srcBuf, srcBufLen, 1); }
EXPORT int etZlibDoCompress(int CtxId, unsigned char *dstBuf, int dstBufStart, int *pDstBufSize) { return z_do(CtxId, 1, dstBuf, dstBufStart, pDstBufSize); }
EXPORT int etZlibEndCompress(int CtxId) { return z_end(CtxId, 1); }
