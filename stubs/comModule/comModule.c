/*
 * Stand-in for the vendor's native comModule.dll (Mnet communication over the COM port), built with gcc
 * as an ELF shared object named comModule.dll next to comModule.exe and reached through LoadLibrary/GetProcAddress
 * (kernel32 from libwin32shim.so). There is no converter to talk to: each call records its arguments on stderr
 * and keeps the state that getCommStatus reports (1 communicating, 0 waiting, -1 stopped).
 * The region model files are the project's own plain Shift-JIS CSV lists, so the restore copies them as they are.
 */
#include <stdio.h>

static int started;
static int initializeWait;
static int aborted;

static void toSlashes(char *path) {
	for (; *path; path++) if (*path == '\\') *path = '/';
}

int mailSlotMain(void) {
	fprintf(stderr, "comModule.dll: mailSlotMain()\n");
	return 0;
}

int abortRequest(void) {
	aborted = 1;
	fprintf(stderr, "comModule.dll: abortRequest()\n");
	return 0;
}

int setInitializeCompleteWait(int param) {
	initializeWait = param;
	fprintf(stderr, "comModule.dll: setInitializeCompleteWait(%d)\n", param);
	return 0;
}

int getCommStatus(void) {
	return aborted ? -1 : (started && initializeWait == 0) ? 1 : 0;
}

int comMain(int series, const char *modulePath, const char *dbname, int comPort, const char *dbFilePath, int max_unit) {
	started = 1;
	fprintf(stderr, "comModule.dll: comMain(%d, %s, %s, %d, %s, %d)\n", series, modulePath, dbname, comPort, dbFilePath, max_unit);
	return 0;
}

/* Writes modulePath\model_db.$$$ from modulePath\<modelDatabase>; 0 on success. */
int F_ramchk_modeldb_restoreCippe(const char *modulePath, const char *modelDatabase) {
	char source[4096], target[4096], buffer[8192];
	size_t length;
	int result = 0;
	FILE *in, *out;
	snprintf(source, sizeof source, "%s\\%s", modulePath, modelDatabase);
	snprintf(target, sizeof target, "%s\\model_db.$$$", modulePath);
	toSlashes(source);
	toSlashes(target);
	if ((in = fopen(source, "rb")) == NULL) {
		result = -1;
	} else if ((out = fopen(target, "wb")) == NULL) {
		fclose(in);
		result = -1;
	} else {
		while ((length = fread(buffer, 1, sizeof buffer, in)) > 0) {
			if (fwrite(buffer, 1, length, out) != length) result = -1;
		}
		fclose(in);
		if (fclose(out) != 0) result = -1;
	}
	fprintf(stderr, "comModule.dll: F_ramchk_modeldb_restoreCippe(%s, %s) = %d\n", modulePath, modelDatabase, result);
	return result;
}
