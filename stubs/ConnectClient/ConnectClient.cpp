// Stand-in for the native ConnectClient library and the file-sharing service behind it, which
// cannot be had here. It exports the SWIG entry points that the program calls (src/*.cs) and does
// each request's work against a store of plain files: the folder named by the setting
// CONNECT_SERVICE_DIR (environment), else the temp folder's ConnectService. In it, a folder per
// server host, and in that a folder per account, keyed by e-mail, holding the account's fields,
// its shares, invites and contacts (one key=value file an object) and the uploaded files.
// SimpleCompress writes zip archives with libzip. It speaks no network protocol.
#include <atomic>
#include <cstdlib>
#include <ctime>
#include <filesystem>
#include <fstream>
#include <map>
#include <string>
#include <vector>
#include <zip.h>

#ifdef _WIN32
#define SWIGEXPORT extern "C" __declspec(dllexport)
#define SWIGSTDCALL __stdcall
#else
#define SWIGEXPORT extern "C"
#define SWIGSTDCALL
#endif

namespace fs = std::filesystem;

// The numbering of the C# enums eActionType, eConnectionError, eConnectParserError,
// CompressorError and ConnectCredResult.
enum { eCreateShare, eDeleteShare, eUpdateShare, eGetShareList, eGetShareContent, eCreateInvite, eDeleteInvite,
	eUpdateInvite, eGetInviteList, eRequestAccount, eGetContactList, eGetEnterpriseContactList, eUpdateContact,
	eDeleteContact, eCreateContact, eGetUserInfo, eUpdateUserInfo };
enum { eNone, eCouldNotSendRequest = 4, eUnsupportedAction = 11, eWrongObjectType, eMissingRequiredField,
	eCurlPerformError, eServerNotSpecified };
enum { eParserNone, eLoginFailed, eErrorReturned = 5 };
enum { eCompressNoError, eCompressAborted, eCompressReadFail, eCompressWriteFail, eCompressUnsupported };
enum { eCredNoError, eCredWriteFail = 3, eCredNoData = 5 };

typedef void (SWIGSTDCALL *ExceptionCallback)(const char *);
typedef void (SWIGSTDCALL *ExceptionArgumentCallback)(const char *, const char *);
typedef char *(SWIGSTDCALL *StringCallback)(const char *);

static ExceptionArgumentCallback argumentNullCallback;
static StringCallback stringCallback;

SWIGEXPORT void SWIGSTDCALL SWIGRegisterExceptionCallbacks_ConnectClient(ExceptionCallback, ExceptionCallback,
	ExceptionCallback, ExceptionCallback, ExceptionCallback, ExceptionCallback, ExceptionCallback, ExceptionCallback,
	ExceptionCallback, ExceptionCallback, ExceptionCallback) {
}

SWIGEXPORT void SWIGSTDCALL SWIGRegisterExceptionArgumentCallbacks_ConnectClient(ExceptionArgumentCallback,
	ExceptionArgumentCallback argumentNull, ExceptionArgumentCallback) {
	argumentNullCallback = argumentNull;
}

SWIGEXPORT void SWIGSTDCALL SWIGRegisterStringCallback_ConnectClient(StringCallback callback) {
	stringCallback = callback;
}

// Sets a pending ArgumentNullException on the C# side, as SWIG does for a null reference.
static int NullReference(const char *type) {
	argumentNullCallback((std::string(type) + " & type is null").c_str(), nullptr);
	return 0;
}

#define STRING_CONSTANT(NAME, VALUE) \
	static const char NAME[] = VALUE; \
	SWIGEXPORT char *SWIGSTDCALL CSharp_##NAME##_get() { return stringCallback(NAME); }
#define INT_CONSTANT(NAME, VALUE) \
	SWIGEXPORT int SWIGSTDCALL CSharp_##NAME##_get() { return VALUE; }

STRING_CONSTANT(BO_TYPE_STRING, "string")
STRING_CONSTANT(BO_TYPE_BOOL, "bool")
INT_CONSTANT(QA_MUNGE_API, 1)
INT_CONSTANT(QA_MUNGE_XML_REPLY, 2)
INT_CONSTANT(QA_MUNGE_DATA_SEND, 4)
STRING_CONSTANT(SHARE_FIELD_NAME, "name")
STRING_CONSTANT(SHARE_FIELD_DESCRIPTION, "description")
STRING_CONSTANT(SHARE_FIELD_ID, "id")
STRING_CONSTANT(SHARE_FIELD_IS_ARCHIVE, "is_archive")
STRING_CONSTANT(SHARE_FIELD_LOCAL_FILE, "local_file")
STRING_CONSTANT(SHARE_FIELD_DOWNLOAD_URL, "download_url")
STRING_CONSTANT(SHARE_FIELD_CREATED_AT, "created_at")
STRING_CONSTANT(SHARE_FIELD_UPDATED_AT, "updated_at")
STRING_CONSTANT(SHARE_FIELD_SIZE, "size")
STRING_CONSTANT(SHARE_FIELD_ACTIVE_INVITES, "active_invites")
STRING_CONSTANT(SHARE_FIELD_DOWNLOADS, "downloads")
STRING_CONSTANT(INVITE_FIELD_ID, "id")
STRING_CONSTANT(INVITE_FIELD_ADDRESS_LIST, "address_list")
STRING_CONSTANT(INVITE_FIELD_EXPIRATION, "expiration")
STRING_CONSTANT(INVITE_FIELD_NOTE, "note")
STRING_CONSTANT(INVITE_FIELD_CREATED_AT, "created_at")
STRING_CONSTANT(INVITE_FIELD_UPDATED_AT, "updated_at")
STRING_CONSTANT(INVITE_FIELD_SHARE_ID, "share_id")
STRING_CONSTANT(INVITE_FIELD_DOWNLOADS, "downloads")
STRING_CONSTANT(INVITE_FIELD_RESEND, "resend")
STRING_CONSTANT(USER_INFO_FIELD_ID, "id")
STRING_CONSTANT(USER_INFO_FIELD_BWM, "bwm")
STRING_CONSTANT(USER_INFO_FIELD_EMAIL, "email")
STRING_CONSTANT(USER_INFO_FIELD_LAST_LOGIN, "last_login")
STRING_CONSTANT(USER_INFO_FIELD_NAME, "name")
STRING_CONSTANT(USER_INFO_FIELD_EXPIRATION, "expiration")
STRING_CONSTANT(USER_INFO_FIELD_BWU, "bwu")
STRING_CONSTANT(USER_INFO_FIELD_MBW, "mbw")
STRING_CONSTANT(USER_INFO_FIELD_SU, "su")
STRING_CONSTANT(USER_INFO_FIELD_MSS, "mss")
STRING_CONSTANT(USER_INFO_FIELD_SIG, "signature")
STRING_CONSTANT(USER_INFO_FIELD_PASS, "password")
STRING_CONSTANT(USER_INFO_FIELD_CS, "compress_single")
STRING_CONSTANT(USER_INFO_FIELD_COMP_TYPE, "compression_type")
STRING_CONSTANT(USER_INFO_FIELD_GROUP_NAME, "group_name")
STRING_CONSTANT(ACCOUNT_INFO_FIELD_EMAIL, "email")
STRING_CONSTANT(ACCOUNT_INFO_FIELD_PASSWORD, "password")
STRING_CONSTANT(ACCOUNT_INFO_FIELD_NAME, "name")
STRING_CONSTANT(ACCOUNT_INFO_FIELD_SERIAL, "serial")
STRING_CONSTANT(SYSTEM_INFO_MESSAGE_FIELD_SEVERITY, "severity")
STRING_CONSTANT(SYSTEM_INFO_MESSAGE_FIELD_START_TIME, "start_time")
STRING_CONSTANT(SYSTEM_INFO_MESSAGE_FIELD_END_TIME, "end_time")
STRING_CONSTANT(SYSTEM_INFO_MESSAGE_FIELD_DURATION, "duration")
STRING_CONSTANT(SYSTEM_INFO_MESSAGE_FIELD_TEXT, "text")
STRING_CONSTANT(CONTACT_FIELD_NAME, "name")
STRING_CONSTANT(CONTACT_FIELD_EMAIL, "email")
STRING_CONSTANT(CONTACT_FIELD_ID, "id")
STRING_CONSTANT(ARCHIVE_ITEM_FIELD_PATH, "path")
STRING_CONSTANT(ARCHIVE_ITEM_FIELD_SIZE, "size")
static const char SERVER_ERROR_FIELD[] = "error";

// ---- objects ----

enum Kind { kShare, kInvite, kUserInfo, kAccountInfo, kServerError, kContact, kUtf8Str, kGroup };
typedef std::map<std::string, std::string> Fields;

struct BasicObject {
	Kind kind;
	explicit BasicObject(Kind k) : kind(k) {}
	virtual ~BasicObject() {}
};

// Every data object keeps its named fields as bytes; bools are "1" or "0".
struct BasicDataObject : BasicObject {
	Fields fields;
	explicit BasicDataObject(Kind k, const Fields &f = Fields()) : BasicObject(k), fields(f) {}
};

struct Utf8Str : BasicObject {
	std::string str;
	explicit Utf8Str(const char *s = "") : BasicObject(kUtf8Str), str(s ? s : "") {}
};

// Owns what it holds.
struct BasicObjectGroup : BasicObject {
	std::vector<BasicObject *> objects;
	size_t next = 0;
	BasicObjectGroup() : BasicObject(kGroup) {}
	~BasicObjectGroup() { for (BasicObject *o : objects) delete o; }
};

// The reply to a request: its objects and how it is to be read.
struct BasicObjectContainer {
	std::vector<BasicObject *> objects;
	int parserError = eParserNone;
	~BasicObjectContainer() { for (BasicObject *o : objects) delete o; }
};

struct ConnectRequest {
	int action;
	std::string server, user, pass;
};

struct CredManager {};

SWIGEXPORT unsigned char *SWIGSTDCALL CSharp_new_charArray(int nelements) { return new unsigned char[nelements](); }
SWIGEXPORT unsigned char SWIGSTDCALL CSharp_charArray_getitem(unsigned char *ary, int index) { return ary[index]; }
SWIGEXPORT void SWIGSTDCALL CSharp_charArray_setitem(unsigned char *ary, int index, unsigned char value) { ary[index] = value; }

SWIGEXPORT BasicObject *SWIGSTDCALL CSharp_BasicDataObjectUpcast(BasicDataObject *p) { return p; }

SWIGEXPORT void SWIGSTDCALL CSharp_BasicDataObject_SetString__SWIG_1(BasicDataObject *o, const char *name, const char *data) {
	o->fields[name] = data ? data : "";
}

SWIGEXPORT char *SWIGSTDCALL CSharp_BasicDataObject_GetString(BasicDataObject *o, const char *name) {
	Fields::iterator it = o->fields.find(name);
	return stringCallback(it == o->fields.end() ? nullptr : it->second.c_str());
}

SWIGEXPORT const char *SWIGSTDCALL CSharp_BasicDataObject_GetStringBytes(BasicDataObject *o, const char *name) {
	Fields::iterator it = o->fields.find(name);
	return it == o->fields.end() ? nullptr : it->second.c_str();
}

SWIGEXPORT void SWIGSTDCALL CSharp_BasicDataObject_SetStringBytes(BasicDataObject *o, const char *name, const char *data) {
	CSharp_BasicDataObject_SetString__SWIG_1(o, name, data);
}

SWIGEXPORT void SWIGSTDCALL CSharp_BasicDataObject_SetBool(BasicDataObject *o, const char *name, unsigned int flag) {
	o->fields[name] = flag ? "1" : "0";
}

SWIGEXPORT unsigned int SWIGSTDCALL CSharp_BasicDataObject_GetBool(BasicDataObject *o, const char *name) {
	Fields::iterator it = o->fields.find(name);
	return it != o->fields.end() && it->second == "1";
}

SWIGEXPORT void SWIGSTDCALL CSharp_BasicDataObject_Merge(BasicDataObject *o, BasicDataObject *other) {
	if (other)
		for (const auto &field : other->fields)
			o->fields[field.first] = field.second;
}

#define UPCAST(NAME) \
	SWIGEXPORT BasicDataObject *SWIGSTDCALL CSharp_##NAME##Upcast(BasicDataObject *p) { return p; }
// The cast gives null for an object of another kind.
#define CAST(NAME, KIND) \
	SWIGEXPORT BasicDataObject *SWIGSTDCALL CSharp_##NAME(BasicObject *o) { \
		return o && o->kind == KIND ? static_cast<BasicDataObject *>(o) : nullptr; \
	}
// The constructor and destructor of a kind that the program makes itself.
#define NEW_DATA_CLASS(NAME, KIND) \
	SWIGEXPORT BasicDataObject *SWIGSTDCALL CSharp_new_##NAME() { return new BasicDataObject(KIND); } \
	SWIGEXPORT void SWIGSTDCALL CSharp_delete_##NAME(BasicDataObject *p) { delete p; }

UPCAST(ConnectShare)
UPCAST(ConnectInvite)
UPCAST(ConnectUserInfo)
UPCAST(ConnectServerError)
UPCAST(ConnectContact)
UPCAST(ConnectAccountInfo)
CAST(CastToShare, kShare)
CAST(CastToInvite, kInvite)
CAST(CastToUserInfo, kUserInfo)
CAST(CastToServerError, kServerError)
CAST(CastToContact, kContact)
NEW_DATA_CLASS(ConnectShare, kShare)
NEW_DATA_CLASS(ConnectInvite, kInvite)
NEW_DATA_CLASS(ConnectUserInfo, kUserInfo)
NEW_DATA_CLASS(ConnectContact, kContact)
NEW_DATA_CLASS(ConnectAccountInfo, kAccountInfo)

SWIGEXPORT char *SWIGSTDCALL CSharp_ConnectServerError_GetError(BasicDataObject *e) {
	return stringCallback(e->fields[SERVER_ERROR_FIELD].c_str());
}

SWIGEXPORT Utf8Str *SWIGSTDCALL CSharp_CreateUtf8Str() { return new Utf8Str(); }
SWIGEXPORT Utf8Str *SWIGSTDCALL CSharp_new_Utf8Str__SWIG_1() { return new Utf8Str(); }
SWIGEXPORT Utf8Str *SWIGSTDCALL CSharp_new_Utf8Str__SWIG_3(const char *str) { return new Utf8Str(str); }
SWIGEXPORT void SWIGSTDCALL CSharp_delete_Utf8Str(Utf8Str *p) { delete p; }
SWIGEXPORT BasicObject *SWIGSTDCALL CSharp_Utf8StrUpcast(Utf8Str *p) { return p; }

SWIGEXPORT unsigned int SWIGSTDCALL CSharp_Utf8Str_assign__SWIG_0(Utf8Str *p, const char *str) {
	p->str = str ? str : "";
	return 1;
}

SWIGEXPORT char *SWIGSTDCALL CSharp_Utf8Str_c_str(Utf8Str *p) { return stringCallback(p->str.c_str()); }

SWIGEXPORT BasicObjectGroup *SWIGSTDCALL CSharp_new_BasicObjectGroup() { return new BasicObjectGroup(); }
SWIGEXPORT void SWIGSTDCALL CSharp_delete_BasicObjectGroup(BasicObjectGroup *p) { delete p; }
SWIGEXPORT BasicObject *SWIGSTDCALL CSharp_BasicObjectGroupUpcast(BasicObjectGroup *p) { return p; }

SWIGEXPORT BasicObject *SWIGSTDCALL CSharp_BasicObjectGroup_GetNextObject(BasicObjectGroup *g) {
	return g->next < g->objects.size() ? g->objects[g->next++] : nullptr;
}

SWIGEXPORT BasicObject *SWIGSTDCALL CSharp_BasicObjectGroup_GetFirstObject(BasicObjectGroup *g) {
	g->next = 0;
	return CSharp_BasicObjectGroup_GetNextObject(g);
}

SWIGEXPORT void SWIGSTDCALL CSharp_BasicObjectGroup_AddObject(BasicObjectGroup *g, BasicObject *o) {
	if (o)
		g->objects.push_back(o);
}

SWIGEXPORT BasicObjectContainer *SWIGSTDCALL CSharp_new_BasicObjectContainer() { return new BasicObjectContainer(); }
SWIGEXPORT void SWIGSTDCALL CSharp_delete_BasicObjectContainer(BasicObjectContainer *p) { delete p; }

SWIGEXPORT void SWIGSTDCALL CSharp_InitConnectAPI(const char *) {
}

SWIGEXPORT ConnectRequest *SWIGSTDCALL CSharp_CreateConnectRequest__SWIG_1(int action, const char *server,
	const char *user, const char *pass) {
	return new ConnectRequest{action, server ? server : "", user ? user : "", pass ? pass : ""};
}

// ---- the service's store ----

static fs::path StoreRoot() {
	const char *dir = std::getenv("CONNECT_SERVICE_DIR");
	return (dir && *dir) ? fs::path(dir) : fs::temp_directory_path() / "ConnectService";
}

// Reads a key=value file; in values a backslash escapes a backslash, and \n is a newline.
static Fields Load(const fs::path &file) {
	Fields fields;
	std::ifstream in(file, std::ios::binary);
	std::string line;
	while (std::getline(in, line)) {
		size_t eq = line.find('=');
		if (eq == std::string::npos)
			continue;
		std::string value;
		for (size_t i = eq + 1; i < line.size(); i++) {
			if (line[i] == '\\' && i + 1 < line.size())
				value += line[++i] == 'n' ? '\n' : line[i];
			else
				value += line[i];
		}
		fields[line.substr(0, eq)] = value;
	}
	return fields;
}

static bool Save(const fs::path &file, const Fields &fields) {
	std::ofstream out(file, std::ios::binary | std::ios::trunc);
	for (const auto &field : fields) {
		out << field.first << '=';
		for (char c : field.second)
			out << (c == '\\' ? "\\\\" : c == '\n' ? "\\n" : std::string(1, c));
		out << '\n';
	}
	return bool(out);
}

// The objects of a folder, in the order of their numeric ids.
static std::vector<Fields> LoadAll(const fs::path &dir) {
	std::map<long long, Fields> objects;
	for (const auto &entry : fs::directory_iterator(dir))
		objects[std::atoll(entry.path().filename().string().c_str())] = Load(entry.path());
	std::vector<Fields> list;
	for (auto &object : objects)
		list.push_back(object.second);
	return list;
}

static std::string NewId(const fs::path &account) {
	fs::path counter = account / "next_id";
	Fields next = Load(counter);
	std::string id = std::to_string(std::atoll(next["id"].c_str()) + 1);
	Save(counter, Fields{{"id", id}});
	return id;
}

static std::string Now() {
	char text[32];
	std::time_t now = std::time(nullptr);
	std::strftime(text, sizeof text, "%Y-%m-%d %H:%M:%S", std::gmtime(&now));
	return text;
}

static void Answer(BasicObjectContainer &reply, Kind kind, Fields fields) {
	if (kind == kUserInfo)
		fields.erase(USER_INFO_FIELD_PASS);
	reply.objects.push_back(new BasicDataObject(kind, fields));
}

static int ServerError(BasicObjectContainer &reply, const std::string &message) {
	reply.objects.push_back(new BasicDataObject(kServerError, Fields{{SERVER_ERROR_FIELD, message}}));
	reply.parserError = eErrorReturned;
	return eNone;
}

static std::atomic<float> transferProgress(0);
static std::atomic<bool> transferAbort(false);

// Copies the local file into the store in chunks, following the progress and the abort flag.
static int Upload(const fs::path &account, Fields share, BasicObjectContainer &reply) {
	std::string local_file = share[SHARE_FIELD_LOCAL_FILE];
	std::ifstream in(local_file, std::ios::binary);
	if (!in)
		return eCouldNotSendRequest;
	std::string id = NewId(account);
	fs::path stored = account / "files" / id;
	std::ofstream out(stored, std::ios::binary);
	std::uintmax_t size = fs::file_size(local_file), done = 0;
	transferAbort = false;
	transferProgress = 0;
	std::vector<char> buffer(1 << 16);
	while (in) {
		if (transferAbort) {
			out.close();
			fs::remove(stored);
			return eCurlPerformError;
		}
		in.read(buffer.data(), buffer.size());
		out.write(buffer.data(), in.gcount());
		done += in.gcount();
		transferProgress = size ? 100.0f * done / size : 100.0f;
	}

	share.erase(SHARE_FIELD_LOCAL_FILE);
	share[SHARE_FIELD_ID] = id;
	if (share[SHARE_FIELD_NAME].empty())
		share[SHARE_FIELD_NAME] = fs::path(local_file).filename().string();
	share[SHARE_FIELD_SIZE] = std::to_string(size);
	share[SHARE_FIELD_CREATED_AT] = share[SHARE_FIELD_UPDATED_AT] = Now();
	share[SHARE_FIELD_DOWNLOAD_URL] = "/download/" + id;
	share[SHARE_FIELD_DOWNLOADS] = share[SHARE_FIELD_ACTIVE_INVITES] = "0";
	Save(account / "shares" / id, share);
	Answer(reply, kShare, share);
	return eNone;
}

// Replaces the stored object's fields with the given ones (but skip), sets its update time where it
// has one, and answers with it.
static int Update(const fs::path &file, const Fields &given, const char *skip, Kind kind, const char *updated_at,
	BasicObjectContainer &reply) {
	if (!fs::is_regular_file(file))
		return ServerError(reply, "There is no object with the id " + file.filename().string() + ".");
	Fields object = Load(file);
	for (const auto &field : given)
		if (field.first != skip)
			object[field.first] = field.second;
	if (updated_at)
		object[updated_at] = Now();
	Save(file, object);
	Answer(reply, kind, object);
	return eNone;
}

static int CreateAccount(const fs::path &host, Fields info, BasicObjectContainer &reply) {
	fs::path account = host / info[ACCOUNT_INFO_FIELD_EMAIL];
	if (fs::exists(account))
		return ServerError(reply, "An account with this e-mail already exists.");
	for (const char *dir : {"shares", "invites", "contacts", "files"})
		fs::create_directories(account / dir);
	Fields user{{USER_INFO_FIELD_ID, NewId(account)}, {USER_INFO_FIELD_EMAIL, info[ACCOUNT_INFO_FIELD_EMAIL]},
		{USER_INFO_FIELD_NAME, info[ACCOUNT_INFO_FIELD_NAME]}, {USER_INFO_FIELD_PASS, info[ACCOUNT_INFO_FIELD_PASSWORD]},
		{USER_INFO_FIELD_COMP_TYPE, "zip"}, {USER_INFO_FIELD_CS, "0"}, {USER_INFO_FIELD_GROUP_NAME, "Free"}};
	Save(account / "account", user);
	Answer(reply, kUserInfo, user);
	return eNone;
}

// The kind of object each action takes (none for the lists and the user info), and its required fields.
struct ActionRule {
	int kind;
	std::vector<const char *> required;
};
static const std::map<int, ActionRule> actionRules = {
	{eCreateShare, {kShare, {SHARE_FIELD_LOCAL_FILE}}},
	{eUpdateShare, {kShare, {SHARE_FIELD_ID}}},
	{eDeleteShare, {kShare, {SHARE_FIELD_ID}}},
	{eGetShareList, {-1, {}}},
	{eCreateInvite, {kInvite, {INVITE_FIELD_SHARE_ID, INVITE_FIELD_ADDRESS_LIST}}},
	{eUpdateInvite, {kInvite, {INVITE_FIELD_ID}}},
	{eGetInviteList, {-1, {}}},
	{eRequestAccount, {kAccountInfo, {ACCOUNT_INFO_FIELD_EMAIL, ACCOUNT_INFO_FIELD_PASSWORD}}},
	{eCreateContact, {kContact, {CONTACT_FIELD_EMAIL}}},
	{eGetUserInfo, {-1, {}}},
	{eUpdateUserInfo, {kUserInfo, {}}},
};

static int Send(const ConnectRequest &request, BasicObject *arg, BasicObjectContainer &reply) {
	if (request.server.empty())
		return eServerNotSpecified;
	auto rule = actionRules.find(request.action);
	if (rule == actionRules.end())
		return eUnsupportedAction;
	Fields given;
	if (rule->second.kind >= 0) {
		if (!arg || arg->kind != rule->second.kind)
			return eWrongObjectType;
		given = static_cast<BasicDataObject *>(arg)->fields;
		for (const char *field : rule->second.required)
			if (!given.count(field))
				return eMissingRequiredField;
	}

	// The host part of the server's address names the service's folder.
	size_t start = request.server.find("://");
	start = (start == std::string::npos) ? 0 : start + 3;
	std::string host_name = request.server.substr(start, request.server.find('/', start) - start);
	for (char &c : host_name)
		if (c == ':')
			c = '_';
	fs::path host = StoreRoot() / host_name;
	if (request.action == eRequestAccount)
		return CreateAccount(host, given, reply);

	fs::path account = host / request.user;
	Fields user = Load(account / "account");
	if (request.user.empty() || user.empty() || user[USER_INFO_FIELD_PASS] != request.pass) {
		reply.parserError = eLoginFailed;
		return eNone;
	}

	switch (request.action) {
	case eGetUserInfo:
		Answer(reply, kUserInfo, user);
		break;
	case eUpdateUserInfo: {
		std::string email = given.count(USER_INFO_FIELD_EMAIL) ? given[USER_INFO_FIELD_EMAIL] : request.user;
		if (email != request.user) {
			if (email.empty() || fs::exists(host / email))
				return ServerError(reply, "The e-mail " + email + " cannot be used.");
			fs::rename(account, host / email);
			account = host / email;
		}
		return Update(account / "account", given, "", kUserInfo, nullptr, reply);
	}
	case eGetShareList:
		for (Fields &share : LoadAll(account / "shares"))
			Answer(reply, kShare, share);
		break;
	case eCreateShare:
		return Upload(account, given, reply);
	case eUpdateShare:
		return Update(account / "shares" / given[SHARE_FIELD_ID], given, SHARE_FIELD_ID, kShare, SHARE_FIELD_UPDATED_AT, reply);
	case eDeleteShare: {
		std::string id = given[SHARE_FIELD_ID];
		if (!fs::is_regular_file(account / "shares" / id))
			return ServerError(reply, "There is no file with the id " + id + ".");
		fs::remove(account / "shares" / id);
		fs::remove(account / "files" / id);
		for (const auto &entry : fs::directory_iterator(account / "invites"))
			if (Load(entry.path())[INVITE_FIELD_SHARE_ID] == id)
				fs::remove(entry.path());
		break;
	}
	case eCreateInvite: {
		fs::path share_file = account / "shares" / given[INVITE_FIELD_SHARE_ID];
		if (!fs::is_regular_file(share_file))
			return ServerError(reply, "There is no file with the id " + given[INVITE_FIELD_SHARE_ID] + ".");
		Fields share = Load(share_file);
		share[SHARE_FIELD_ACTIVE_INVITES] = std::to_string(std::atoi(share[SHARE_FIELD_ACTIVE_INVITES].c_str()) + 1);
		Save(share_file, share);
		given.erase(INVITE_FIELD_RESEND);
		given[INVITE_FIELD_ID] = NewId(account);
		given[INVITE_FIELD_CREATED_AT] = given[INVITE_FIELD_UPDATED_AT] = Now();
		given[INVITE_FIELD_DOWNLOADS] = "0";
		Save(account / "invites" / given[INVITE_FIELD_ID], given);
		Answer(reply, kInvite, given);
		break;
	}
	case eUpdateInvite:
		// A resend marks the invite as sent again, at its new UPDATED_AT.
		return Update(account / "invites" / given[INVITE_FIELD_ID], given, INVITE_FIELD_RESEND, kInvite,
			INVITE_FIELD_UPDATED_AT, reply);
	case eGetInviteList:
		for (Fields &invite : LoadAll(account / "invites"))
			Answer(reply, kInvite, invite);
		break;
	case eCreateContact:
		given[CONTACT_FIELD_ID] = NewId(account);
		Save(account / "contacts" / given[CONTACT_FIELD_ID], given);
		Answer(reply, kContact, given);
		break;
	}
	return eNone;
}

SWIGEXPORT int SWIGSTDCALL CSharp_ConnectSendRequest(ConnectRequest *action, BasicObject *arg1, BasicObjectContainer *xmlReply) {
	if (!action)
		return NullReference("ConnectRequest");
	if (!xmlReply)
		return NullReference("BasicObjectContainer");
	try {
		return Send(*action, arg1, *xmlReply);
	} catch (const std::exception &e) {
		return ServerError(*xmlReply, e.what());
	}
}

SWIGEXPORT void SWIGSTDCALL CSharp_AbortConnectRequest() { transferAbort = true; }
SWIGEXPORT float SWIGSTDCALL CSharp_GetConnectTransferProgress() { return transferProgress; }

// Moves the reply's objects into the group and tells how the reply reads.
SWIGEXPORT int SWIGSTDCALL CSharp_ProcessConnectReply(BasicObjectGroup *objCont, BasicObjectContainer *xml, int) {
	if (!objCont)
		return NullReference("BasicObjectGroup");
	if (!xml)
		return NullReference("BasicObjectContainer");
	objCont->objects.insert(objCont->objects.end(), xml->objects.begin(), xml->objects.end());
	xml->objects.clear();
	return xml->parserError;
}

// ---- the saved login ----

static fs::path CredentialsFile() { return StoreRoot() / "credentials"; }

SWIGEXPORT CredManager *SWIGSTDCALL CSharp_CreateCredManager() { return new CredManager(); }
SWIGEXPORT void SWIGSTDCALL CSharp_DestroyCredManager(CredManager *p) { delete p; }

SWIGEXPORT int SWIGSTDCALL CSharp_CredManager_SaveCredentials(CredManager *, const char *username, const char *password) {
	std::error_code ec;
	fs::create_directories(StoreRoot(), ec);
	return Save(CredentialsFile(), Fields{{"username", username}, {"password", password}}) ? eCredNoError : eCredWriteFail;
}

SWIGEXPORT int SWIGSTDCALL CSharp_CredManager_LoadCredentials(CredManager *, Utf8Str *username, Utf8Str *password) {
	Fields saved = Load(CredentialsFile());
	if (!saved.count("username"))
		return eCredNoData;
	username->str = saved["username"];
	password->str = saved["password"];
	return eCredNoError;
}

SWIGEXPORT int SWIGSTDCALL CSharp_CredManager_DeleteCredentials(CredManager *) {
	std::error_code ec;
	fs::remove(CredentialsFile(), ec);
	return eCredNoError;
}

// ---- archives ----

static std::atomic<float> compressProgress(0);
static std::atomic<bool> compressAbort(false);

// Writes a zip of the files whose paths the group's Utf8Str hold; an aborted archive is removed.
SWIGEXPORT int SWIGSTDCALL CSharp_SimpleCompress(BasicObjectGroup *bog, Utf8Str *destFile, Utf8Str *utf8Password,
	unsigned int useZip, void *, void *) {
	if (!bog)
		return NullReference("BasicObjectGroup");
	if (!destFile || !utf8Password)
		return NullReference("Utf8Str");
	if (!useZip || !utf8Password->str.empty())
		return eCompressUnsupported;
	compressProgress = 0;
	int error = 0;
	zip_t *zip = zip_open(destFile->str.c_str(), ZIP_CREATE | ZIP_TRUNCATE, &error);
	if (!zip)
		return eCompressWriteFail;
	for (BasicObject *o : bog->objects) {
		if (o->kind != kUtf8Str)
			continue;
		const std::string &path = static_cast<Utf8Str *>(o)->str;
		zip_source_t *source = fs::is_regular_file(path) ? zip_source_file(zip, path.c_str(), 0, 0) : nullptr;
		if (!source || zip_file_add(zip, fs::path(path).filename().string().c_str(), source, ZIP_FL_ENC_UTF_8) < 0) {
			zip_source_free(source);
			zip_discard(zip);
			return eCompressReadFail;
		}
	}
	zip_register_progress_callback_with_state(zip, 0.01, [](zip_t *, double done, void *) { compressProgress = float(100 * done); }, nullptr, nullptr);
	zip_register_cancel_callback_with_state(zip, [](zip_t *, void *) { return compressAbort ? 1 : 0; }, nullptr, nullptr);
	if (compressAbort || zip_close(zip) < 0) {
		bool aborted = compressAbort;
		zip_discard(zip);
		std::error_code ec;
		fs::remove(destFile->str, ec);
		return aborted ? eCompressAborted : eCompressWriteFail;
	}
	compressProgress = 100;
	return eCompressNoError;
}

SWIGEXPORT float SWIGSTDCALL CSharp_GetCompressProgress() { return compressProgress; }
SWIGEXPORT void SWIGSTDCALL CSharp_AbortCompression(unsigned int abort) { compressAbort = abort != 0; }
