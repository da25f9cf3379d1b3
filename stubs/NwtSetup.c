/* Stand-in for NwtSetup.dll, the modem's native driver setup library, which needs Windows and the
   device. It keeps the installed hardware IDs, one a line, in NwtSetup.store in the current folder. */
#include <stdio.h>
#include <strings.h>
#include <string.h>

#define STORE "NwtSetup.store"

static int readable(const char *path)
{
   FILE *file = fopen(path, "r");
   if (file)
      fclose(file);
   return file != NULL;
}

int NwtInstallDriver(const char *inf1, const char *inf2, const char *inf3,
                     const char *hardwareId, const char *coInstInf, const char *section)
{
   FILE *store;
   if (!readable(inf1) || !readable(inf2) || !readable(inf3) || !hardwareId
       || !(store = fopen(STORE, "a")))
      return 0;
   fprintf(store, "%s\n", hardwareId);
   fclose(store);
   return 1;
}

/* Hardware IDs are compared without regard to case, as on Windows. */
int NwtUninstallDriver(const char *hardwareId)
{
   static char text[65536];
   char *line;
   int found = 0;
   FILE *store;
   if (!hardwareId || !(store = fopen(STORE, "r")))
      return 0;
   text[fread(text, 1, sizeof text - 1, store)] = '\0';
   fclose(store);
   if (!(store = fopen(STORE, "w")))
      return 0;
   for (line = strtok(text, "\n"); line; line = strtok(NULL, "\n"))
      if (strcasecmp(line, hardwareId) == 0)
         found = 1;
      else
         fprintf(store, "%s\n", line);
   fclose(store);
   return found;
}
