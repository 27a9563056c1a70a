/* Stand-in for liboleaut32.so: the ten BSTR and SAFEARRAY functions that Mono's COM interop
 * takes from it with MONO_COM=MS. A BSTR is a length in characters followed by 4-byte wchar_t
 * text; a SAFEARRAY holds VARIANTs. Not Windows' oleaut32. */
#include <stdlib.h>
#include <string.h>
#include "oleaut32.h"

BSTR SysAllocStringLen(const wchar_t *str, uint32_t len)
{
	uint32_t *block = calloc(1, sizeof(uint32_t) + (len + 1) * sizeof(wchar_t));
	if (!block)
		return NULL;
	*block = len;
	if (str)
		memcpy(block + 1, str, len * sizeof(wchar_t));
	return (BSTR)(block + 1);
}

uint32_t SysStringLen(BSTR str)
{
	return str ? ((uint32_t *)str)[-1] : 0;
}

void SysFreeString(BSTR str)
{
	if (str)
		free((uint32_t *)str - 1);
}

static size_t element_count(SAFEARRAY *psa)
{
	size_t count = 1;
	for (uint32_t d = 0; d < psa->cDims; d++)
		count *= psa->rgsabound[d].cElements;
	return count;
}

SAFEARRAY *SafeArrayCreate(uint16_t vt, uint32_t cDims, SAFEARRAYBOUND *rgsabound)
{
	if (vt != VT_VARIANT || !cDims)
		return NULL;
	SAFEARRAY *psa = malloc(sizeof(SAFEARRAY) + cDims * sizeof(SAFEARRAYBOUND));
	if (!psa)
		return NULL;
	psa->cDims = cDims;
	memcpy(psa->rgsabound, rgsabound, cDims * sizeof(SAFEARRAYBOUND));
	psa->pvData = calloc(element_count(psa) + 1, sizeof(VARIANT));
	if (!psa->pvData)
	{
		free(psa);
		return NULL;
	}
	return psa;
}

static void clear_variant(VARIANT *v)
{
	if (v->vt == VT_BSTR)
		SysFreeString(v->bstrVal);
	v->vt = VT_EMPTY;
}

HRESULT SafeArrayDestroy(SAFEARRAY *psa)
{
	if (!psa)
		return S_OK;
	size_t count = element_count(psa);
	for (size_t i = 0; i < count; i++)
		clear_variant(&psa->pvData[i]);
	free(psa->pvData);
	free(psa);
	return S_OK;
}

uint32_t SafeArrayGetDim(SAFEARRAY *psa)
{
	return psa ? psa->cDims : 0;
}

static HRESULT get_bound(SAFEARRAY *psa, uint32_t nDim, long *bound, int upper)
{
	if (!psa || nDim < 1 || nDim > psa->cDims)
		return DISP_E_BADINDEX;
	SAFEARRAYBOUND *b = &psa->rgsabound[nDim - 1];
	*bound = b->lLbound + (upper ? (long)b->cElements - 1 : 0);
	return S_OK;
}

HRESULT SafeArrayGetLBound(SAFEARRAY *psa, uint32_t nDim, long *plLbound)
{
	return get_bound(psa, nDim, plLbound, 0);
}

HRESULT SafeArrayGetUBound(SAFEARRAY *psa, uint32_t nDim, long *plUbound)
{
	return get_bound(psa, nDim, plUbound, 1);
}

/* Elements lie with the last dimension's index varying fastest. */
HRESULT SafeArrayPtrOfIndex(SAFEARRAY *psa, int32_t *rgIndices, void **ppv)
{
	if (!psa)
		return E_INVALIDARG;
	size_t offset = 0;
	for (uint32_t d = 0; d < psa->cDims; d++)
	{
		SAFEARRAYBOUND *b = &psa->rgsabound[d];
		int64_t i = (int64_t)rgIndices[d] - b->lLbound;
		if (i < 0 || i >= b->cElements)
			return DISP_E_BADINDEX;
		offset = offset * b->cElements + i;
	}
	*ppv = &psa->pvData[offset];
	return S_OK;
}

/* Copies the VARIANT deeply: the caller keeps and frees its own. */
HRESULT SafeArrayPutElement(SAFEARRAY *psa, int32_t *rgIndices, void *pv)
{
	VARIANT *element;
	HRESULT hr = SafeArrayPtrOfIndex(psa, rgIndices, (void **)&element);
	if (hr != S_OK)
		return hr;
	clear_variant(element);
	*element = *(VARIANT *)pv;
	if (element->vt == VT_BSTR)
		element->bstrVal = SysAllocStringLen(element->bstrVal, SysStringLen(element->bstrVal));
	return S_OK;
}
