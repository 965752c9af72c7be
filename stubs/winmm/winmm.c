/* Stand-in for the Windows multimedia device interface (mciSendString in winmm.dll), which does
 * not exist on this machine. It understands the commands that MciAudio sends, keeps a table of
 * the open aliases and plays no sound. When WINMM_LOG names a file, every command received is
 * appended to it, one a line: that log is the device's output. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define MAX_DEVICES 256
#define ALIAS_LENGTH 128
#define ERROR_UNKNOWN_COMMAND 1
#define ERROR_INVALID_DEVICE 2
#define ERROR_TOO_MANY_DEVICES 3

struct device {
    char alias[ALIAS_LENGTH];
    int playing;
    long volume;
};

static struct device devices[MAX_DEVICES];

static void log_command(const char *command)
{
    const char *path = getenv("WINMM_LOG");
    FILE *log;
    if (path == NULL || *path == '\0')
        return;
    log = fopen(path, "a");
    if (log == NULL)
        return;
    fprintf(log, "%s\n", command);
    fclose(log);
}

static struct device *find_device(const char *alias)
{
    int i;
    for (i = 0; i < MAX_DEVICES; i++)
        if (devices[i].alias[0] != '\0' && strcmp(devices[i].alias, alias) == 0)
            return &devices[i];
    return NULL;
}

static void answer(char *returnString, int returnLength, const char *text)
{
    if (returnString != NULL && returnLength > 0)
        snprintf(returnString, (size_t)returnLength, "%s", text);
}

static long open_device(const char *command)
{
    /* open "<file>" alias <id>: the file name may hold spaces, so the alias follows the last quote. */
    const char *end = strrchr(command, '"');
    char alias[ALIAS_LENGTH];
    int i;
    if (command[5] != '"' || end == command + 5 || sscanf(end + 1, " alias %127s", alias) != 1)
        return ERROR_UNKNOWN_COMMAND;
    if (find_device(alias) != NULL)
        return ERROR_INVALID_DEVICE;
    for (i = 0; i < MAX_DEVICES; i++) {
        if (devices[i].alias[0] == '\0') {
            strcpy(devices[i].alias, alias);
            devices[i].playing = 0;
            devices[i].volume = 1000;
            return 0;
        }
    }
    return ERROR_TOO_MANY_DEVICES;
}

long mciSendString(const char *command, char *returnString, int returnLength, void *callback)
{
    char verb[16], alias[ALIAS_LENGTH], rest[64];
    struct device *device;
    long volume;
    int fields;
    (void)callback;

    answer(returnString, returnLength, "");
    if (command == NULL)
        return ERROR_UNKNOWN_COMMAND;
    log_command(command);

    if (strncmp(command, "open ", 5) == 0)
        return open_device(command);

    rest[0] = '\0';
    fields = sscanf(command, "%15s %127s %63[^\n]", verb, alias, rest);
    if (fields < 2)
        return ERROR_UNKNOWN_COMMAND;
    device = find_device(alias);
    if (device == NULL)
        return ERROR_INVALID_DEVICE;

    if (strcmp(verb, "close") == 0 && fields == 2) {
        device->alias[0] = '\0';
    } else if (strcmp(verb, "play") == 0 && (fields == 2 || strcmp(rest, "REPEAT") == 0)) {
        device->playing = 1;
    } else if (strcmp(verb, "stop") == 0 && fields == 2) {
        device->playing = 0;
    } else if (strcmp(verb, "setaudio") == 0 && sscanf(rest, "volume to %ld", &volume) == 1) {
        device->volume = volume;
    } else if (strcmp(verb, "status") == 0 && strcmp(rest, "mode") == 0) {
        answer(returnString, returnLength, device->playing ? "playing" : "stopped");
    } else if (strcmp(verb, "status") == 0 && strcmp(rest, "volume") == 0) {
        snprintf(rest, sizeof rest, "%ld", device->volume);
        answer(returnString, returnLength, rest);
    } else {
        return ERROR_UNKNOWN_COMMAND;
    }
    return 0;
}
