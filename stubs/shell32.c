/* Stand-in for the Windows shell library shell32 (Windows only), built by BriraVik.csproj with the
   machine's C compiler as libshell32.so beside the exe. Of its calls only SHFileOperation is
   made, for a delete (operation 3): it deletes the named files and folders for real, a folder
   with all it holds. A recycle (the allow-undo flag) moves each of them into the desktop's trash
   folder, $XDG_DATA_HOME/Trash/files (~/.local/share/Trash/files), with the trash's note of where
   it came from, or deletes it where there is no such folder; the move fails across file
   systems. Other operations are refused. Errors are answered with the Windows error numbers. */
#define _XOPEN_SOURCE 700
#include <errno.h>
#include <ftw.h>
#include <limits.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <time.h>
#include <unistd.h>

/* The shell's operation description (020's FileOperation). */
typedef struct {
    void *window;
    unsigned int function;
    const char *from;
    const char *to;
    short flags;
    int anyOperationsAborted;
    void *nameMappings;
    const char *progressTitle;
} FileOperation;

#define FO_DELETE 3
#define FOF_ALLOWUNDO 0x40

static int windowsError(int error)
{
    switch (error) {
    case ENOENT: return 2;
    case ENOTDIR: return 3;
    case EACCES: case EPERM: case EROFS: return 5;
    case ENAMETOOLONG: return 206;
    case EXDEV: return 17;
    default: return 1117;
    }
}

static int removeEntry(const char *path, const struct stat *info, int type, struct FTW *walk)
{
    return remove(path);
}

static int deletePath(const char *path)
{
    struct stat info;
    if (lstat(path, &info) != 0)
        return -1;
    if (S_ISDIR(info.st_mode))
        return nftw(path, removeEntry, 16, FTW_DEPTH | FTW_PHYS);
    return unlink(path);
}

/* Moves the path to files/<name> in the trash (a number added while the name is taken) and writes
   info/<name>.trashinfo. Answers 1 where there is no trash folder. */
static int recyclePath(const char *path)
{
    char trash[PATH_MAX], target[PATH_MAX], note[PATH_MAX + 32], date[32];
    struct stat info;
    const char *data = getenv("XDG_DATA_HOME");
    if (data != NULL && *data != '\0')
        snprintf(trash, sizeof trash, "%s/Trash", data);
    else
        snprintf(trash, sizeof trash, "%s/.local/share/Trash", getenv("HOME") ? getenv("HOME") : "");
    snprintf(target, sizeof target, "%s/files", trash);
    if (stat(target, &info) != 0 || !S_ISDIR(info.st_mode))
        return 1;

    const char *name = strrchr(path, '/');
    name = name != NULL ? name + 1 : path;
    for (int number = 1;; number++) {
        if (number == 1)
            snprintf(target, sizeof target, "%s/files/%s", trash, name);
        else
            snprintf(target, sizeof target, "%s/files/%s.%d", trash, name, number);
        snprintf(note, sizeof note, "%s/info/%s.trashinfo", trash, strrchr(target, '/') + 1);
        if (lstat(target, &info) != 0 && lstat(note, &info) != 0)
            break;
    }
    if (rename(path, target) != 0)
        return -1;

    snprintf(target, sizeof target, "%s/info", trash);
    mkdir(target, 0700);
    FILE *file = fopen(note, "w");
    if (file != NULL) {
        time_t now = time(NULL);
        strftime(date, sizeof date, "%Y-%m-%dT%H:%M:%S", localtime(&now));
        fputs("[Trash Info]\nPath=", file);
        for (const unsigned char *c = (const unsigned char *)path; *c; c++) {
            if ((*c >= 'a' && *c <= 'z') || (*c >= 'A' && *c <= 'Z') || (*c >= '0' && *c <= '9') || strchr("/-_.~", *c))
                fputc(*c, file);
            else
                fprintf(file, "%%%02X", *c);
        }
        fprintf(file, "\nDeletionDate=%s\n", date);
        fclose(file);
    }
    return 0;
}

/* The paths in from each end with a null character; an empty one ends the list. */
int SHFileOperation(FileOperation *operation)
{
    operation->anyOperationsAborted = 0;
    if (operation->function != FO_DELETE)
        return 1;
    for (const char *path = operation->from; path != NULL && *path != '\0'; path += strlen(path) + 1) {
        int result = (operation->flags & FOF_ALLOWUNDO) ? recyclePath(path) : 1;
        if (result == 1)
            result = deletePath(path);
        if (result != 0)
            return windowsError(errno);
    }
    return 0;
}
