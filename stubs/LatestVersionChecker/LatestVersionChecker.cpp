// Stand-in for the native LatestVersionChecker library and the update server it asks, which cannot
// be had here. The update server is a text file named by the setting LATEST_VERSION_FILE
// (environment), one line an application: <appId> <version> <downloadUrl>.
#include <algorithm>
#include <cstdlib>
#include <fstream>
#include <sstream>
#include <string>
#include <vector>

#ifdef _WIN32
#define SWIGEXPORT extern "C" __declspec(dllexport)
#define SWIGSTDCALL __stdcall
#else
#define SWIGEXPORT extern "C"
#define SWIGSTDCALL
#endif

// The numbering of the C# enum CHECKER_RET.
enum { cr_None, cr_CouldNotReachServer, cr_HTML_Error, cr_Bad_Data, cr_Error };

typedef void (SWIGSTDCALL *ExceptionCallback)(const char *);
typedef void (SWIGSTDCALL *ExceptionArgumentCallback)(const char *, const char *);
typedef char *(SWIGSTDCALL *StringCallback)(const char *);

static StringCallback stringCallback;

SWIGEXPORT void SWIGSTDCALL SWIGRegisterExceptionCallbacks_LatestVersionChecker(ExceptionCallback, ExceptionCallback,
	ExceptionCallback, ExceptionCallback, ExceptionCallback, ExceptionCallback, ExceptionCallback, ExceptionCallback,
	ExceptionCallback, ExceptionCallback, ExceptionCallback) {
}

SWIGEXPORT void SWIGSTDCALL SWIGRegisterExceptionArgumentCallbacks_LatestVersionChecker(ExceptionArgumentCallback,
	ExceptionArgumentCallback, ExceptionArgumentCallback) {
}

SWIGEXPORT void SWIGSTDCALL SWIGRegisterStringCallback_LatestVersionChecker(StringCallback callback) {
	stringCallback = callback;
}

struct CheckForLatestVersion {
	std::string appId, version, downloadUrl;
};

SWIGEXPORT CheckForLatestVersion *SWIGSTDCALL CSharp_new_CheckForLatestVersion(const char *appId, const char *, const char *) {
	return new CheckForLatestVersion{appId ? appId : ""};
}

SWIGEXPORT void SWIGSTDCALL CSharp_delete_CheckForLatestVersion(CheckForLatestVersion *p) { delete p; }

SWIGEXPORT int SWIGSTDCALL CSharp_CheckForLatestVersion_DoCheck(CheckForLatestVersion *c) {
	const char *file = std::getenv("LATEST_VERSION_FILE");
	std::ifstream in(file ? file : "");
	if (!in)
		return cr_CouldNotReachServer;
	std::string line, appId;
	while (std::getline(in, line)) {
		std::istringstream fields(line);
		if (fields >> appId && appId == c->appId && fields >> c->version >> c->downloadUrl)
			return cr_None;
	}
	return cr_Bad_Data;
}

SWIGEXPORT char *SWIGSTDCALL CSharp_CheckForLatestVersion_GetVersion(CheckForLatestVersion *c) {
	return stringCallback(c->version.c_str());
}

SWIGEXPORT char *SWIGSTDCALL CSharp_CheckForLatestVersion_GetDownloadUrl(CheckForLatestVersion *c) {
	return stringCallback(c->downloadUrl.c_str());
}

static std::vector<long> VersionParts(const std::string &version) {
	std::vector<long> parts;
	std::istringstream in(version);
	std::string part;
	while (std::getline(in, part, '.'))
		parts.push_back(std::atol(part.c_str()));
	return parts;
}

// True when the checked version is above mine, comparing part by part as numbers.
SWIGEXPORT unsigned int SWIGSTDCALL CSharp_CheckForLatestVersion_IsVersionGreater(CheckForLatestVersion *c, const char *mine) {
	std::vector<long> latest = VersionParts(c->version), current = VersionParts(mine ? mine : "");
	size_t length = std::max(latest.size(), current.size());
	latest.resize(length);
	current.resize(length);
	return latest > current;
}
