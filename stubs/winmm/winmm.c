/*
 * A stand-in for the Windows multimedia sound device (winmm.dll): it plays no sound; it records
 * each MCI string it receives, one a line, appended to the file named by the WINMM_LOG
 * environment variable (to standard error when that is unset), and answers success (0) with an
 * empty return string. Built by QuestEditor.csproj as libwinmm.so beside the program, where Mono
 * finds it for DllImport("winmm.dll").
 */
#include <stdio.h>
#include <stdlib.h>

unsigned int mciSendStringA(const char *command, char *returnString, unsigned int returnLength, void *callback)
{
	const char *logName = getenv("WINMM_LOG");
	FILE *log = (logName != NULL && logName[0] != '\0') ? fopen(logName, "a") : stderr;

	if (log != NULL)
	{
		fprintf(log, "%s\n", command);
		if (log != stderr)
		{
			fclose(log);
		}
	}
	if (returnString != NULL && returnLength > 0)
	{
		returnString[0] = '\0';
	}
	return 0;
}
