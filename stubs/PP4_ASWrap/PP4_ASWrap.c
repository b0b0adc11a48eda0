/* Stand-in for PP4_ASWrap.dll, the anti-spam engine's wrapper that loads a spam-characteristic component
 * (a Windows DLL of the engine) and reads what it tells about itself. The engine and its components are
 * not to be had here, so this is a plain stand-in that lets the console's code run (032 ASUtils): any
 * file is a component; its name and its code are the file name without folder and extension, it has no
 * description and no parameters, and its default score is the threshold it is given.
 * Built by build.sh into bin/libPP4_ASWrap.so, where Mono finds it for DllImport("PP4_ASWrap.dll"). */
#include <string.h>

static char name[4096];

static const char *component_name(const char *filename)
{
	const char *base = filename, *p;
	for (p = filename; *p; p++)
		if (*p == '/' || *p == '\\') base = p + 1;
	strncpy(name, base, sizeof(name) - 1);
	name[sizeof(name) - 1] = 0;
	char *dot = strrchr(name, '.');
	if (dot && dot != name) *dot = 0;
	return name;
}

int GetUIInformation(const char *filename, const char **componentName, const char **componentDesc,
	const char **componentCode, int *hasParameters)
{
	*componentName = *componentCode = component_name(filename);
	*componentDesc = "";
	*hasParameters = 0;
	return 0;
}

int GetParameterCount(const char *filename, int *parameterCount)
{
	*parameterCount = 0;
	return 0;
}

int GetParameter(const char *filename, int parameterIndex, int *parameterType, const char **parameterName,
	const char **parameterCode, const char **parameterDefault, int *parameterOpt)
{
	*parameterType = *parameterOpt = 0;
	*parameterName = *parameterCode = *parameterDefault = "";
	return 1;
}

int GetDefaultScore(const char *filename, int threshold, int *defScore)
{
	*defScore = threshold;
	return 0;
}
