/* Stand-in for the NewMaintenance COM server (CMaintenanceClass) and for the one ole32
 * function, CoCreateInstance, that Mono calls to create it. It keeps what it is given and
 * answers from that; it is not the real kiosk component. Built as libole32.so. */
#include <stddef.h>
#include <stdlib.h>
#include <string.h>
#include "oleaut32.h"

typedef struct
{
	uint32_t Data1;
	uint16_t Data2, Data3;
	uint8_t Data4[8];
} GUID;

typedef HRESULT (*Method)();

static const GUID CLSID_CMaintenance = { 0xBFC381AA, 0x56E2, 0x4C4A, { 0xAA, 0xEC, 0x4E, 0x71, 0xA6, 0x2E, 0x87, 0xF3 } };
static const GUID IID_IUnknown = { 0x00000000, 0x0000, 0x0000, { 0xC0, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x46 } };
static const GUID IID__CMaintenance = { 0x7314E350, 0x7A21, 0x4E04, { 0xB4, 0x91, 0x56, 0xC6, 0x21, 0xA2, 0xEA, 0x7F } };
static const GUID IID___CMaintenance = { 0xE16128AD, 0xE449, 0x4568, { 0x81, 0x55, 0x04, 0x7D, 0xC1, 0x90, 0xB9, 0x85 } };
static const GUID IID_IConnectionPointContainer = { 0xB196B284, 0xBAB4, 0x101A, { 0xB6, 0x9C, 0x00, 0xAA, 0x00, 0x34, 0x1D, 0x07 } };
static const GUID IID_IConnectionPoint = { 0xB196B286, 0xBAB4, 0x101A, { 0xB6, 0x9C, 0x00, 0xAA, 0x00, 0x34, 0x1D, 0x07 } };

#define REGDB_E_CLASSNOTREG ((HRESULT)0x80040154)
#define CONNECT_E_NOCONNECTION ((HRESULT)0x80040200)
#define CONNECT_E_CANNOTCONNECT ((HRESULT)0x80040202)
#define VERSION L"NewMaintenance stand-in 1.0"

typedef struct
{
	int32_t type;
	BSTR server;
	uint8_t port, connection;
} Module;

typedef struct
{
	BSTR key, value;
	int32_t level;
} Entry;

typedef struct
{
	void *sink;
	uint32_t cookie;
} Sink;

/* One object: _CMaintenance, its IConnectionPointContainer and the connection point for __CMaintenance. */
typedef struct
{
	Method *vtbl, *containerVtbl, *pointVtbl;
	uint32_t refs;
	BSTR error, busServer, serverCom, language, serial, entity, printerSymbol, screenSymbol;
	uint8_t port, dateType;
	int16_t position, decimals;
	VARIANT_BOOL clientMaint;
	int32_t timeOut;
	Module *modules;
	int32_t moduleCount;
	Entry *entries;
	int32_t entryCount;
	BSTR user;
	int32_t accessLevel;
	int otherOptionsOpen;
	Sink *sinks;
	int32_t sinkCount;
	uint32_t lastCookie;
} Maint;

#define MAINT(p, vtbl) ((Maint *)((char *)(p) - offsetof(Maint, vtbl)))

/* Calls slot of a COM interface pointer's vtable. */
#define CALL(obj, slot, type, ...) ((type)(*(Method **)(obj))[slot])(obj, ##__VA_ARGS__)

typedef HRESULT (*QueryInterfaceMethod)(void *, const GUID *, void **);
typedef uint32_t (*ReleaseMethod)(void *);
typedef void (*EventMethod)(void *);
typedef void (*ShutdownMonitorMethod)(void *, VARIANT_BOOL *);

static int same_guid(const GUID *a, const GUID *b)
{
	return memcmp(a, b, sizeof(GUID)) == 0;
}

static BSTR copy(BSTR str)
{
	return SysAllocStringLen(str, SysStringLen(str));
}

static void keep(BSTR *field, BSTR str)
{
	SysFreeString(*field);
	*field = copy(str);
}

static void set_error(Maint *m, const wchar_t *text)
{
	SysFreeString(m->error);
	m->error = SysAllocStringLen(text, wcslen(text));
}

static HRESULT not_implemented(void)
{
	return E_NOTIMPL;
}

static uint32_t AddRef(Maint *m)
{
	return ++m->refs;
}

static uint32_t Release(Maint *m)
{
	if (--m->refs)
		return m->refs;
	for (int32_t i = 0; i < m->sinkCount; i++)
		CALL(m->sinks[i].sink, 2, ReleaseMethod);
	free(m->sinks);
	BSTR *texts[] = { &m->user, &m->error, &m->busServer, &m->serverCom, &m->language, &m->serial, &m->entity, &m->printerSymbol, &m->screenSymbol };
	for (size_t i = 0; i < sizeof(texts) / sizeof(*texts); i++)
		SysFreeString(*texts[i]);
	for (int32_t i = 0; i < m->moduleCount; i++)
		SysFreeString(m->modules[i].server);
	free(m->modules);
	for (int32_t i = 0; i < m->entryCount; i++)
	{
		SysFreeString(m->entries[i].key);
		SysFreeString(m->entries[i].value);
	}
	free(m->entries);
	free(m);
	return 0;
}

static HRESULT QueryInterface(Maint *m, const GUID *iid, void **ppv)
{
	if (same_guid(iid, &IID_IUnknown) || same_guid(iid, &IID__CMaintenance))
		*ppv = m;
	else if (same_guid(iid, &IID_IConnectionPointContainer))
		*ppv = &m->containerVtbl;
	else
	{
		*ppv = NULL;
		return E_NOINTERFACE;
	}
	AddRef(m);
	return S_OK;
}

static HRESULT GetError(Maint *m, BSTR *result)
{
	*result = copy(m->error);
	return S_OK;
}

static HRESULT ResetError(Maint *m)
{
	keep(&m->error, NULL);
	return S_OK;
}

static HRESULT GetCurrentUser(Maint *m, BSTR *result)
{
	*result = copy(m->user);
	return S_OK;
}

static HRESULT GetCurrentMaintLanguage(Maint *m, BSTR *result)
{
	*result = copy(m->language);
	return S_OK;
}

/* The element at index, which must hold a VARIANT of type vt. */
static HRESULT element(SAFEARRAY *array, int32_t index, uint16_t vt, VARIANT **result)
{
	HRESULT hr = SafeArrayPtrOfIndex(array, &index, (void **)result);
	if (hr == S_OK && (*result)->vt != vt)
		hr = DISP_E_TYPEMISMATCH;
	return hr;
}

/* Replaces the caller's arrays with the kept entries' keys, values and levels. */
static HRESULT GetStatusStocks(Maint *m, SAFEARRAY **productName, SAFEARRAY **productStock, SAFEARRAY **productStatus, VARIANT_BOOL maintProd)
{
	SAFEARRAY **arrays[] = { productName, productStock, productStatus };
	SAFEARRAYBOUND bound = { m->entryCount, 0 };
	for (int a = 0; a < 3; a++)
	{
		SAFEARRAY *result = SafeArrayCreate(VT_VARIANT, 1, &bound);
		if (!result)
			return E_OUTOFMEMORY;
		SafeArrayDestroy(*arrays[a]);
		*arrays[a] = result;
	}
	for (int32_t i = 0; i < m->entryCount; i++)
	{
		(*productName)->pvData[i] = (VARIANT){ .vt = VT_BSTR, .bstrVal = copy(m->entries[i].key) };
		(*productStock)->pvData[i] = (VARIANT){ .vt = VT_BSTR, .bstrVal = copy(m->entries[i].value) };
		(*productStatus)->pvData[i] = (VARIANT){ .vt = VT_I4, .lVal = m->entries[i].level };
	}
	return S_OK;
}

/* Keeps the key, value and level of each entry; a key given again replaces its entry. */
static HRESULT SetClientStatus(Maint *m, SAFEARRAY **keys, SAFEARRAY **values, SAFEARRAY **levels, int32_t *result)
{
	long lower, upper;
	HRESULT hr = SafeArrayGetLBound(*keys, 1, &lower);
	if (hr == S_OK)
		hr = SafeArrayGetUBound(*keys, 1, &upper);
	if (hr != S_OK)
		return hr;
	for (long i = lower; i <= upper; i++)
	{
		VARIANT *key, *value, *level;
		hr = element(*keys, i, VT_BSTR, &key);
		if (hr == S_OK)
			hr = element(*values, i, VT_BSTR, &value);
		if (hr == S_OK)
			hr = element(*levels, i, VT_I4, &level);
		if (hr != S_OK)
			return hr;
		int32_t e = 0;
		while (e < m->entryCount && wcscmp(m->entries[e].key, key->bstrVal))
			e++;
		if (e == m->entryCount)
		{
			Entry *entries = realloc(m->entries, (m->entryCount + 1) * sizeof(Entry));
			if (!entries)
				return E_OUTOFMEMORY;
			m->entries = entries;
			entries[m->entryCount++] = (Entry){ copy(key->bstrVal), NULL, 0 };
		}
		keep(&m->entries[e].value, value->bstrVal);
		m->entries[e].level = level->lVal;
	}
	*result = m->entryCount;
	return S_OK;
}

static HRESULT GetCurrentAccessLevel(Maint *m, int32_t *result)
{
	*result = m->accessLevel;
	return S_OK;
}

static HRESULT ReturnFromOtherOptions(Maint *m)
{
	if (!m->otherOptionsOpen)
		set_error(m, L"ReturnFromOtherOptions: no other options are open");
	m->otherOptionsOpen = 0;
	return S_OK;
}

static HRESULT SetMaintTimeOut(Maint *m, int32_t timeOut)
{
	m->timeOut = timeOut;
	return S_OK;
}

static HRESULT InitMaint(Maint *m, BSTR busServer, BSTR serverCom, uint8_t port, int32_t *result)
{
	if (!SysStringLen(busServer))
	{
		set_error(m, L"InitMaint: no bus server given");
		*result = 1;
		return S_OK;
	}
	keep(&m->busServer, busServer);
	keep(&m->serverCom, serverCom);
	m->port = port;
	*result = 0;
	return S_OK;
}

static HRESULT ConfigClientMaint(Maint *m, VARIANT_BOOL clientMaint, int32_t *result)
{
	m->clientMaint = clientMaint;
	*result = 0;
	return S_OK;
}

static HRESULT ConfigMaint(Maint *m, BSTR language, BSTR serial, BSTR entity, BSTR printerSymbol, BSTR screenSymbol,
	int16_t position, int16_t decimals, uint8_t dateType, VARIANT_BOOL clientMaint, int32_t *result)
{
	keep(&m->language, language);
	keep(&m->serial, serial);
	keep(&m->entity, entity);
	keep(&m->printerSymbol, printerSymbol);
	keep(&m->screenSymbol, screenSymbol);
	m->position = position;
	m->decimals = decimals;
	m->dateType = dateType;
	m->clientMaint = clientMaint;
	*result = 0;
	return S_OK;
}

/* Registers a module (add nonzero), replacing one of the same type, or removes the one of that type. */
static HRESULT AddModule(Maint *m, int32_t type, uint8_t add, BSTR server, uint8_t port, uint8_t connection, int32_t *result)
{
	int32_t i = 0;
	while (i < m->moduleCount && m->modules[i].type != type)
		i++;
	if (i < m->moduleCount)
	{
		SysFreeString(m->modules[i].server);
		m->modules[i] = m->modules[--m->moduleCount];
	}
	if (add)
	{
		Module *modules = realloc(m->modules, (m->moduleCount + 1) * sizeof(Module));
		if (!modules)
			return E_OUTOFMEMORY;
		m->modules = modules;
		modules[m->moduleCount++] = (Module){ type, copy(server), port, connection };
	}
	*result = 0;
	return S_OK;
}

static HRESULT InitModules(Maint *m, int32_t *result)
{
	*result = m->moduleCount;
	return S_OK;
}

static HRESULT GetVersion(Maint *m, BSTR *version, int32_t *result)
{
	SysFreeString(*version);
	*version = SysAllocStringLen(VERSION, wcslen(VERSION));
	*result = 0;
	return S_OK;
}

/* IUnknown, IDispatch (not called), then _CMaintenance in its declaration order. */
static Method maint_vtbl[] = {
	(Method)QueryInterface, (Method)AddRef, (Method)Release,
	not_implemented, not_implemented, not_implemented, not_implemented,
	(Method)GetError, (Method)ResetError, (Method)GetCurrentUser, (Method)GetCurrentMaintLanguage,
	(Method)GetCurrentAccessLevel, (Method)GetStatusStocks, (Method)SetClientStatus, (Method)ReturnFromOtherOptions,
	(Method)SetMaintTimeOut, (Method)InitMaint, (Method)ConfigClientMaint, (Method)ConfigMaint,
	(Method)AddModule, (Method)InitModules, (Method)GetVersion,
};

static HRESULT ContainerQueryInterface(void *container, const GUID *iid, void **ppv)
{
	return QueryInterface(MAINT(container, containerVtbl), iid, ppv);
}

static uint32_t ContainerAddRef(void *container)
{
	return AddRef(MAINT(container, containerVtbl));
}

static uint32_t ContainerRelease(void *container)
{
	return Release(MAINT(container, containerVtbl));
}

static HRESULT FindConnectionPoint(void *container, const GUID *iid, void **point)
{
	Maint *m = MAINT(container, containerVtbl);
	if (!same_guid(iid, &IID___CMaintenance))
	{
		*point = NULL;
		return CONNECT_E_NOCONNECTION;
	}
	*point = &m->pointVtbl;
	AddRef(m);
	return S_OK;
}

static Method container_vtbl[] = {
	(Method)ContainerQueryInterface, (Method)ContainerAddRef, (Method)ContainerRelease,
	not_implemented, (Method)FindConnectionPoint,
};

/* The connection point is an object of its own to its callers, sharing the component's count. */
static HRESULT PointQueryInterface(void *point, const GUID *iid, void **ppv)
{
	if (!same_guid(iid, &IID_IUnknown) && !same_guid(iid, &IID_IConnectionPoint))
	{
		*ppv = NULL;
		return E_NOINTERFACE;
	}
	*ppv = point;
	AddRef(MAINT(point, pointVtbl));
	return S_OK;
}

static uint32_t PointAddRef(void *point)
{
	return AddRef(MAINT(point, pointVtbl));
}

static uint32_t PointRelease(void *point)
{
	return Release(MAINT(point, pointVtbl));
}

static HRESULT Advise(void *point, void *unknown, uint32_t *cookie)
{
	Maint *m = MAINT(point, pointVtbl);
	void *sink;
	if (!unknown || CALL(unknown, 0, QueryInterfaceMethod, &IID___CMaintenance, &sink) != S_OK)
		return CONNECT_E_CANNOTCONNECT;
	Sink *sinks = realloc(m->sinks, (m->sinkCount + 1) * sizeof(Sink));
	if (!sinks)
	{
		CALL(sink, 2, ReleaseMethod);
		return E_OUTOFMEMORY;
	}
	m->sinks = sinks;
	sinks[m->sinkCount++] = (Sink){ sink, *cookie = ++m->lastCookie };
	return S_OK;
}

static HRESULT Unadvise(void *point, uint32_t cookie)
{
	Maint *m = MAINT(point, pointVtbl);
	for (int32_t i = 0; i < m->sinkCount; i++)
		if (m->sinks[i].cookie == cookie)
		{
			CALL(m->sinks[i].sink, 2, ReleaseMethod);
			m->sinks[i] = m->sinks[--m->sinkCount];
			return S_OK;
		}
	return CONNECT_E_NOCONNECTION;
}

static Method point_vtbl[] = {
	(Method)PointQueryInterface, (Method)PointAddRef, (Method)PointRelease,
	not_implemented, not_implemented, (Method)Advise, (Method)Unadvise, not_implemented,
};

/* Plays the operator at the component's maintenance screen: raises event dispid of __CMaintenance
 * (1 BeginMaint, 2 EndMaint, 3 ShutdownWindows, 4 ShowOtherOptions, 5 SetPayCashConfig,
 * 6 ShutdownMonitor) to every advised sink. BeginMaint logs the operator in as user with
 * accessLevel, EndMaint logs out, ShowOtherOptions opens the other options. Answers what the
 * ShutdownMonitor handlers set, false before any. */
VARIANT_BOOL MaintenanceOperator(Maint *m, int32_t dispid, BSTR user, int32_t accessLevel)
{
	VARIANT_BOOL shutdown = 0;
	if (dispid < 1 || dispid > 6)
		return shutdown;
	if (dispid == 1 || dispid == 2)
	{
		keep(&m->user, dispid == 1 ? user : NULL);
		m->accessLevel = dispid == 1 ? accessLevel : 0;
	}
	if (dispid == 4)
		m->otherOptionsOpen = 1;
	/* The sinks' event methods follow IUnknown and IDispatch, in __CMaintenance's order. */
	for (int32_t i = 0; i < m->sinkCount; i++)
		if (dispid == 6)
			CALL(m->sinks[i].sink, 12, ShutdownMonitorMethod, &shutdown);
		else
			CALL(m->sinks[i].sink, 6 + dispid, EventMethod);
	return shutdown;
}

HRESULT CoCreateInstance(const GUID *clsid, void *outer, uint32_t context, const GUID *iid, void **ppv)
{
	*ppv = NULL;
	if (!same_guid(clsid, &CLSID_CMaintenance))
		return REGDB_E_CLASSNOTREG;
	Maint *m = calloc(1, sizeof(Maint));
	if (!m)
		return E_OUTOFMEMORY;
	m->vtbl = maint_vtbl;
	m->containerVtbl = container_vtbl;
	m->pointVtbl = point_vtbl;
	m->refs = 1;
	HRESULT hr = QueryInterface(m, iid, ppv);
	Release(m);
	return hr;
}
