/*
 * Stand-in for the suite's native setup library extsetup(64).dll, which this tree does not hold.
 * GetProcessCount(exeName) counts the processes of this machine that run a program of that name,
 * compared without case: the file name of the program, or for a program run by Mono, the file
 * name of its main assembly.
 */
#include <ctype.h>
#include <dirent.h>
#include <stdio.h>
#include <string.h>
#include <strings.h>

static const char *base_name(const char *path)
{
    const char *slash = strrchr(path, '/');
    return slash ? slash + 1 : path;
}

static const char *program_name(char *cmdline, size_t length)
{
    const char *argument = cmdline;
    const char *program = base_name(cmdline);
    if (strncmp(program, "mono", 4) != 0)
        return program;
    /* the first argument that is no option names the main assembly */
    while (argument < cmdline + length)
    {
        argument += strlen(argument) + 1;
        if (argument < cmdline + length && argument[0] != '-')
            return base_name(argument);
    }
    return program;
}

int GetProcessCount(const char *exeName)
{
    int count = 0;
    struct dirent *entry;
    DIR *proc = opendir("/proc");
    if (proc == NULL || exeName == NULL)
        return 0;
    while ((entry = readdir(proc)) != NULL)
    {
        char path[300], cmdline[4096];
        size_t length;
        FILE *file;
        if (!isdigit((unsigned char)entry->d_name[0]))
            continue;
        snprintf(path, sizeof(path), "/proc/%s/cmdline", entry->d_name);
        file = fopen(path, "rb");
        if (file == NULL)
            continue;
        length = fread(cmdline, 1, sizeof(cmdline) - 1, file);
        fclose(file);
        if (length == 0)
            continue;
        cmdline[length] = '\0';
        if (strcasecmp(program_name(cmdline, length), exeName) == 0)
            count++;
    }
    closedir(proc);
    return count;
}
