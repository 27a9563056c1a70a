/* Stand-in: the OLE Automation types (BSTR, VARIANT, SAFEARRAY) as Mono's COM interop
 * hands them to liboleaut32.so on Linux with MONO_COM=MS. Not Windows' oleaut32. */
#include <stdint.h>
#include <wchar.h>

typedef int32_t HRESULT;
typedef wchar_t *BSTR;
typedef int16_t VARIANT_BOOL;

#define S_OK ((HRESULT)0)
#define E_NOTIMPL ((HRESULT)0x80004001)
#define E_NOINTERFACE ((HRESULT)0x80004002)
#define E_OUTOFMEMORY ((HRESULT)0x8007000E)
#define E_INVALIDARG ((HRESULT)0x80070057)
#define DISP_E_TYPEMISMATCH ((HRESULT)0x80020005)
#define DISP_E_BADINDEX ((HRESULT)0x8002000B)

enum { VT_EMPTY = 0, VT_I4 = 3, VT_BSTR = 8, VT_VARIANT = 12 };

typedef struct
{
	uint16_t vt, reserved1, reserved2, reserved3;
	union { int32_t lVal; BSTR bstrVal; void *record[2]; };
} VARIANT;

typedef struct
{
	uint32_t cElements;
	int32_t lLbound;
} SAFEARRAYBOUND;

/* Holds VARIANT elements only: Mono makes and reads no other kind. */
typedef struct
{
	uint32_t cDims;
	VARIANT *pvData;
	SAFEARRAYBOUND rgsabound[];
} SAFEARRAY;

BSTR SysAllocStringLen(const wchar_t *str, uint32_t len);
uint32_t SysStringLen(BSTR str);
void SysFreeString(BSTR str);
SAFEARRAY *SafeArrayCreate(uint16_t vt, uint32_t cDims, SAFEARRAYBOUND *rgsabound);
HRESULT SafeArrayDestroy(SAFEARRAY *psa);
HRESULT SafeArrayGetLBound(SAFEARRAY *psa, uint32_t nDim, long *plLbound);
HRESULT SafeArrayGetUBound(SAFEARRAY *psa, uint32_t nDim, long *plUbound);
HRESULT SafeArrayPtrOfIndex(SAFEARRAY *psa, int32_t *rgIndices, void **ppv);
HRESULT SafeArrayPutElement(SAFEARRAY *psa, int32_t *rgIndices, void *pv);
