/*
 * Stand-in for Windows' find API (kernel32's FindFirstFile, FindNextFile and FindClose) on
 * Linux. FileScanner2 lists folders through NativeHandles.NativeMethods; Mono maps kernel32 to
 * this library (the dllmap in src/App.config). It is a small stand-in over opendir, readdir,
 * stat and fnmatch, with only what the scanner needs:
 * - the argument is "folder/mask" (split at the last '/'; the mask uses * and ?, "*.*" is "*");
 * - the answer is a handle, or INVALID_HANDLE_VALUE (-1) when the folder can't be opened or
 *   nothing matches; "." and ".." are returned too when they match, as on Windows;
 * - the record is WIN32_FIND_DATA as Mono marshals NativeFindData here (CharSet.Auto is one byte,
 *   UTF-8): attributes, FILETIME times, size, and the name.
 */
#define _GNU_SOURCE
#include <dirent.h>
#include <fnmatch.h>
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>

#define INVALID_HANDLE_VALUE ((void *)-1)
#define FILE_ATTRIBUTE_HIDDEN 0x2
#define FILE_ATTRIBUTE_DIRECTORY 0x10
#define FILE_ATTRIBUTE_NORMAL 0x80
/* Seconds from 1601-01-01 (FILETIME's start) to 1970-01-01 (the Unix epoch). */
#define EPOCH_DIFFERENCE 11644473600LL

typedef struct {
    uint32_t dwFileAttributes;
    uint32_t ftCreationTime[2];
    uint32_t ftLastAccessTime[2];
    uint32_t ftLastWriteTime[2];
    uint32_t nFileSizeHigh;
    uint32_t nFileSizeLow;
    uint32_t dwReserved0;
    uint32_t dwReserved1;
    char cFileName[260];
    char cAlternateFileName[14];
} FindData;

typedef struct {
    DIR *dir;
    char *folder;
    char *mask;
} FindState;

static void set_filetime(uint32_t *ft, struct timespec ts) {
    uint64_t ticks = (uint64_t)(ts.tv_sec + EPOCH_DIFFERENCE) * 10000000ULL + ts.tv_nsec / 100;
    ft[0] = (uint32_t)ticks;
    ft[1] = (uint32_t)(ticks >> 32);
}

/* Reads entries until one matches the mask and fills data from it; 0 at the end. */
static int next_match(FindState *state, FindData *data) {
    struct dirent *entry;
    while ((entry = readdir(state->dir)) != NULL) {
        if (fnmatch(state->mask, entry->d_name, 0) != 0) {
            continue;
        }
        char *path = malloc(strlen(state->folder) + strlen(entry->d_name) + 2);
        strcpy(path, state->folder);
        strcat(path, "/");
        strcat(path, entry->d_name);
        struct stat st;
        if (stat(path, &st) != 0 && lstat(path, &st) != 0) {
            memset(&st, 0, sizeof st);
        }
        free(path);

        memset(data, 0, sizeof *data);
        if (S_ISDIR(st.st_mode)) {
            data->dwFileAttributes |= FILE_ATTRIBUTE_DIRECTORY;
        }
        if (entry->d_name[0] == '.' && strcmp(entry->d_name, ".") != 0 && strcmp(entry->d_name, "..") != 0) {
            data->dwFileAttributes |= FILE_ATTRIBUTE_HIDDEN;
        }
        if (data->dwFileAttributes == 0) {
            data->dwFileAttributes = FILE_ATTRIBUTE_NORMAL;
        }
        /* Linux keeps no creation time; like Mono, take the earlier of change and write time. */
        set_filetime(data->ftCreationTime, st.st_ctim.tv_sec < st.st_mtim.tv_sec ? st.st_ctim : st.st_mtim);
        set_filetime(data->ftLastAccessTime, st.st_atim);
        set_filetime(data->ftLastWriteTime, st.st_mtim);
        if (!S_ISDIR(st.st_mode)) {
            data->nFileSizeHigh = (uint32_t)((uint64_t)st.st_size >> 32);
            data->nFileSizeLow = (uint32_t)st.st_size;
        }
        strncpy(data->cFileName, entry->d_name, sizeof data->cFileName - 1);
        return 1;
    }
    return 0;
}

int FindClose(void *handle) {
    FindState *state = handle;
    if (state == NULL || handle == INVALID_HANDLE_VALUE) {
        return 0;
    }
    closedir(state->dir);
    free(state->folder);
    free(state->mask);
    free(state);
    return 1;
}

void *FindFirstFile(const char *pattern, FindData *data) {
    const char *slash = strrchr(pattern, '/');
    FindState *state = calloc(1, sizeof *state);
    if (slash == NULL) {
        state->folder = strdup(".");
        state->mask = strdup(pattern);
    } else {
        state->folder = slash == pattern ? strdup("/") : strndup(pattern, slash - pattern);
        state->mask = strdup(slash + 1);
    }
    if (strcmp(state->mask, "*.*") == 0) {
        state->mask[1] = '\0';
    }
    state->dir = opendir(state->folder);
    if (state->dir == NULL) {
        free(state->folder);
        free(state->mask);
        free(state);
        return INVALID_HANDLE_VALUE;
    }
    if (!next_match(state, data)) {
        FindClose(state);
        return INVALID_HANDLE_VALUE;
    }
    return state;
}

int FindNextFile(void *handle, FindData *data) {
    if (handle == NULL || handle == INVALID_HANDLE_VALUE) {
        return 0;
    }
    return next_match(handle, data);
}
