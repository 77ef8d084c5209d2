/*
 * Static helpers that manage raw native memory, plus a few managed utilities and the program's
 * entry point. The string and uint vectors are laid out as three 32-bit words: begin, finish and
 * end of storage. Size is (finish - begin) divided by the element width: 12 bytes for a string, 4
 * for a uint. Constructors zero or fill those words, and destructors free the capacity (end of
 * storage - begin) through FreeBytes. The copy helpers move raw bytes with memmove and return the
 * end of the written range. The rest splits paths, fills a TreeView, tests quest editor element
 * types, and starts the QuestEditor form on an STA thread.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;

internal partial class Module {
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public unsafe static extern void delete(void* p0);

    /// <summary>
    /// Cuts the path at its last backslash and drops that backslash and everything after it, so
    /// "C:\a\b" gives "C:\a". With no backslash, LastIndexOf returns -1 and Substring(0, -1) throws
    /// ArgumentOutOfRangeException.
    /// </summary>
    public static string PopDirectory(string directoryPath) {
        int lastIndex = directoryPath.LastIndexOf("\\");
        return directoryPath.Substring(0, lastIndex);
    }

    /// <summary>
    /// Copies the bytes in [__first, __last) to __result and returns the address just past the last
    /// byte written. For a 16-byte range that is __result + 16. An empty range returns __result
    /// without calling memmove. memmove allows the source and destination to overlap.
    /// </summary>
    public unsafe static void* CopyBytes(void* __first, void* __last, void* __result) {
        void* result;

        if ((int)__last == (int)__first) {
            result = __result;
        }
        else {
            var distance = (int)__last - (int)__first;
            result = (byte*)Module.memmove(__result, __first, (uint)distance) + distance;
        }

        return result;
    }

    #region Placement New/Delete
    /// <summary>
    /// Placement form: no memory is allocated, and the given address is returned unchanged so a
    /// constructor can run in place. The matching two-pointer delete below does nothing; it pairs
    /// with this form when a constructor fails.
    /// </summary>
    public unsafe static void* @new(uint __unnamed000, void* _Where) {
        return _Where;
    }

    public unsafe static void delete(void* __unnamed000, void* __unnamed001) {
    }
    #endregion

    [SpecialName]
    public unsafe static mem.uint_list* AssignUIntList(mem.uint_list* e, mem.uint_list* m) {
        // The list shares the uint vector layout, so assignment goes to the vector routine and
        // returns the destination, allowing assignments to chain.
        AssignUIntVector((_STL.uint_vector*)e, (_STL.uint_vector*)m);
        return e;
    }

    /// <summary>
    /// Copies the four consecutive floats (16 bytes) of a colour one at a time, then returns the
    /// destination for chaining.
    /// </summary>
    [SpecialName]
    public unsafe static GAME.Color* AssignColor(GAME.Color* e, GAME.Color* color) {
        *(float*)e = *(float*)color;
        *((float*)e + 1) = *((float*)color + 1);
        *((float*)e + 2) = *((float*)color + 2);
        *((float*)e + 3) = *((float*)color + 3);
        return e;
    }

    /// <summary>
    /// Runs the element cleanup in DestroyEqEditorTestList, then frees the object itself only
    /// when bit 0 of m is set. The pointer is returned either way.
    /// </summary>
    public unsafe static void* DeleteEqEditorTestList(EqEditorTestList* e, uint m) {
        DestroyEqEditorTestList(e);
        if ((m & 1u) != 0u) {
            Module.delete(e);
        }

        return e;
    }

    public unsafe static void DestroyEqEditorTestList(EqEditorTestList* e) {
        // The string vector sits at byte offset 4 inside the test list object, and only that
        // member is torn down here.
        StringVectorDestructor((_STL.string_vector*)((byte*)e + 4));
    }

    public unsafe static void UIntVectorDestructor(_STL.uint_vector* e) {
        // Word 0 is the buffer start. A null buffer means nothing was ever allocated, so nothing
        // is freed. The freed size is (end of storage - begin) with its low two bits cleared by
        // >>2<<2. For begin 0x1000 and end of storage 0x100C, 12 bytes are freed.
        uint buffer = (uint)(*(int*)e);
        if (buffer != 0u) {
            Module.FreeBytes((void*)buffer, (uint)((int)((uint)(*((int*)e + 2)) - buffer) >> 2 << 2));
        }
    }

    public unsafe static uint GetStringVectorSize(_STL.string_vector* e) {
        // Byte span divided by the 12-byte string width. With begin 0x2000 and finish 0x2018 the
        // size is 24 / 12 = 2.
        return (uint)((*((int*)e + 1) - *(int*)e) / 12);
    }

    public unsafe static _STL.basic_string* GetStringVectorElement(_STL.string_vector* e, uint __n) {
        // No bounds check: the address is begin + __n * 12, whether or not __n is below the size.
        return (_STL.basic_string*)((int)(__n * 12) + *(int*)e);
    }

    [SpecialName]
    public unsafe static _STL.string_vector* ConstructStringVector(_STL.string_vector* e, _STL.string_allocator* __a) {
        *(int*)e = 0;
        *((int*)e + 1) = 0;
        *((int*)e + 2) = 0;
        return e;
    }

    [SpecialName]
    public unsafe static _STL.string_allocator* ConstructStringAllocator(_STL.string_allocator* e) {
        return e;
    }

    public unsafe static void DestroyStringAllocator(_STL.string_allocator* e) {
    }

    public unsafe static _STL.uint_allocator* GetUIntVectorAllocator(_STL.uint_vector* e, _STL.uint_allocator* m) {
        return m;
    }

    public unsafe static uint GetUIntVectorSize(_STL.uint_vector* e) {
        // The byte span shifted right by 2 gives the count of 4-byte elements, so 20 bytes give 5.
        return (uint)(*((int*)e + 1) - *(int*)e >> 2);
    }

    [SpecialName]
    public unsafe static _STL.uint_vector_base* ConstructUIntVectorBase(_STL.uint_vector_base* e, uint __n, _STL.uint_allocator* __a) {
        *(int*)e = 0;
        *((int*)e + 1) = 0;

        // The third word is accessed through the allocator proxy type, which holds only that one
        // pointer.
        _STL.uint_alloc_proxy* endOfStorage = (_STL.uint_alloc_proxy*)((byte*)e + 8);

        Module.ConstructUIntAllocProxy(endOfStorage, __a, null);

        void* buffer;
        if (__n != 0u) {
            buffer = Module.AllocateBytes(__n << 2);
        }
        else {
            buffer = null;
        }

        *(int*)e = (int)buffer;
        *((int*)e + 1) = (int)buffer;
        *(int*)endOfStorage = (int)__n * 4 + (int)buffer;

        return e;
    }

    public unsafe static void DestroyUIntVectorBase(_STL.uint_vector_base* e) {
        uint buffer = (uint)(*(int*)e);
        if (buffer != 0u) {
            Module.FreeBytes((void*)buffer, (uint)((int)((uint)(*((int*)e + 2)) - buffer) >> 2 << 2));
        }
    }

    public unsafe static void DestroyUIntAllocator(_STL.uint_allocator* e) {
    }

    public unsafe static _STL.basic_string* GetStringVectorBegin(_STL.string_vector* e) {
        return (_STL.basic_string*)(*(int*)e);
    }

    [SpecialName]
    public unsafe static _STL.string_vector_base* ConstructStringVectorBase(_STL.string_vector_base* e, _STL.string_allocator* __a) {
        *(int*)e = 0;
        *((int*)e + 1) = 0;

        // Nothing is allocated: begin and finish are zeroed, and the proxy sets end of storage to
        // null, so the vector starts empty.
        _STL.string_alloc_proxy* endOfStorage = (_STL.string_alloc_proxy*)((byte*)e + 8);

        Module.ConstructStringAllocProxy(endOfStorage, __a, null);

        return e;
    }

    public unsafe static void DestroyStringVectorBase(_STL.string_vector_base* e) {
        uint buffer = (uint)(*(int*)e);
        if (buffer != 0u) {
            // Unlike the string vector destructor, the strings are not destroyed here; only the
            // buffer is freed. (end of storage - begin) / 12 * 12 rounds the size down to whole
            // elements.
            Module.FreeBytes((void*)buffer, (uint)((*((int*)e + 2) - (int)buffer) / 12 * 12));
        }
    }

    public unsafe static void DestroyUIntAllocProxy(_STL.uint_alloc_proxy* e) {
    }

    public unsafe static void DestroyStringAllocProxy(_STL.string_alloc_proxy* e) {
    }

    [SpecialName]
    public unsafe static _STL.uint_allocator* ConstructUIntAllocator(_STL.uint_allocator* e, _STL.uint_allocator* __unnamed000) {
        return e;
    }

    public unsafe static void DeallocateUInts(_STL.uint_allocator* e, uint* __p, uint __n) {
        // A null pointer frees nothing. Otherwise __n is an element count and becomes __n * 4
        // bytes.
        if (__p != (uint*)null) {
            Module.FreeBytes(__p, __n << 2);
            return;
        }
    }

    [SpecialName]
    public unsafe static _STL.uint_alloc_proxy* ConstructUIntAllocProxy(_STL.uint_alloc_proxy* e, _STL.uint_allocator* __a, uint* __p) {
        *(int*)e = (int)__p;
        return e;
    }

    public unsafe static void DestroyStringVector(_STL.string_vector* e) {
        // Each string in [begin, finish) is destroyed first, stepping 12 bytes at a time. Then the
        // full capacity, up to end of storage, is freed. The equality check skips the loop for an
        // empty vector.
        int end = *((int*)e + 1);
        int current = *(int*)e;
        if (current != end) {
            do {
                Module.StringDestructor((_STL.basic_string*)current);
                current += 12;
            }
            while (current != end);
        }

        int buffer = *(int*)e;
        if (buffer != 0) {
            Module.FreeBytes((void*)buffer, (uint)((*((int*)e + 2) - buffer) / 12 * 12));
        }
    }

    /// <summary>
    /// Overwrites the three words directly, without freeing or destroying what they pointed to. Any
    /// old buffer must already be released, or owned elsewhere.
    /// </summary>
    public unsafe static void SetStringVectorPointers(_STL.string_vector* e, _STL.basic_string* __s, _STL.basic_string* __f, _STL.basic_string* __e) {
        *(int*)e = (int)__s;
        *((int*)e + 1) = (int)__f;
        *((int*)e + 2) = (int)__e;
    }

    public unsafe static void DeallocateStrings(_STL.string_allocator* e, _STL.basic_string* __p, uint __n) {
        if (__p != (_STL.basic_string*)null) {
            // __n counts strings, so the freed size is __n * 12 bytes. A null pointer frees
            // nothing.
            Module.FreeBytes(__p, __n * 12u);
            return;
        }
    }

    [SpecialName]
    public unsafe static _STL.string_alloc_proxy* ConstructStringAllocProxy(_STL.string_alloc_proxy* e, _STL.string_allocator* __a, _STL.basic_string* __p) {
        *(int*)e = (int)__p;
        return e;
    }

    [SpecialName]
    public unsafe static _STL.string_allocator* ConstructStringAllocator(_STL.string_allocator* e, _STL.string_allocator* __unnamed000) {
        return e;
    }

    [SpecialName]
    public unsafe static bool StringEquals(_STL.basic_string* __x, sbyte* __s) {
        // Lengths are compared first, so CompareChars only runs when they match, over that shared
        // length. "abc" against "abcd" is false without any byte comparison.
        return Module.GetStringLength(__x) == Module.GetCStringLength(__s) &&
               Module.CompareChars(Module.GetStringData(__x), __s, Module.GetCStringLength(__s)) == 0;
    }

    /// <summary>
    /// Uints need no construction, so copying into raw memory is the same memmove as a plain copy.
    /// The return value is the end of the destination range.
    /// </summary>
    public unsafe static uint* UninitializedCopyUInts(uint* __first, uint* __last, uint* __result, _STL.__true_type* __unnamed003) {
        if ((int)__last == (int)__first) {
            return __result;
        }

        var distance = (int)__last - (int)__first;
        return (uint*)((byte*)Module.memmove(__result, __first, (uint)distance) + distance);
    }

    /// <summary>
    /// Uints have no destructor, so destroying a range of them does nothing. The same holds for the
    /// other empty uint and char destroy routines.
    /// </summary>
    public unsafe static void DestroyUInts(uint* __first, uint* __last) {
    }

    public unsafe static void DestroyStrings(_STL.basic_string* __first, _STL.basic_string* __last) {
        // Calls StringDestructor on each 12-byte string from __first up to, but not including,
        // __last. Equal pointers mean an empty range and no calls.
        if (__first != __last) {
            _STL.basic_string* ptr = __first;
            do {
                Module.StringDestructor(ptr);
                ptr = (_STL.basic_string*)((byte*)ptr + 12);
            }
            while (ptr != __last);
        }
    }

    /// <summary>
    /// If StringCopyConstructor throws, constructed is still false, so the finally block runs the
    /// placement delete on __p. StringCopyConstructor sets constructed only when it returns
    /// normally.
    /// </summary>
    public unsafe static void ConstructString(_STL.basic_string* __p, _STL.basic_string* __val) {
        bool constructed = false;
        try {
            // A null target counts as success, so nothing is constructed and the placement delete
            // is skipped.
            if (__p == null) {
                constructed = true;
            }
            else {
                Module.StringCopyConstructor(__p, __val);
                constructed = true;
            }
        }
        finally {
            if (!constructed) {
                Module.delete(__p, __p);
            }
        }
    }

    public unsafe static uint* MaxUInt(uint* __a, uint* __b) {
        // Compares the pointed-to values but returns a pointer. On a tie it returns __a, so *__a =
        // 5 and *__b = 5 give __a.
        return (uint*)((*__a < *__b) ? __b : __a);
    }

    /// <summary>
    /// Same memmove copy as CopyBytes, typed for uint ranges. The result is __result plus the byte
    /// length of the source.
    /// </summary>
    public unsafe static uint* CopyUIntsAux(uint* __first, uint* __last, uint* __result, _STL.__true_type* __unnamed003) {
        if ((int)__last == (int)__first) {
            return __result;
        }

        var distance = (int)__last - (int)__first;
        return (uint*)((byte*)Module.memmove(__result, __first, (uint)(distance)) + distance);
    }

    public unsafe static void DestroyUIntsOfType(uint* __first, uint* __last, uint* __unnamed002) {
    }

    public unsafe static void DestroyStringsOfType(_STL.basic_string* __first, _STL.basic_string* __last, _STL.basic_string* __unnamed002) {
        if (__first != __last) {
            _STL.basic_string* ptr = __first;
            do {
                Module.StringDestructor(ptr);
                ptr = (_STL.basic_string*)((byte*)ptr + 12);
            }
            while (ptr != __last);
        }
    }

    public unsafe static uint* CopyUIntPointers(uint* __first, uint* __last, uint* __result, _STL.__true_type* __unnamed003) {
        if ((int)__last == (int)__first) {
            return __result;
        }

        var distance = (int)__last - (int)__first;
        return (uint*)((byte*)Module.memmove(__result, __first, (uint)distance) + distance);
    }

    public unsafe static void DestroyUIntsAux(uint* __unnamed000, uint* __unnamed001, _STL.__true_type* __unnamed002) {
    }

    /// <summary>
    /// The flag parameter only selects this overload; strings have real destructors, so each one in
    /// [__first, __last) is destroyed.
    /// </summary>
    public unsafe static void DestroyStringsAux(_STL.basic_string* __first, _STL.basic_string* __last, _STL.__false_type* __unnamed002) {
        if (__first != __last) {
            do {
                Module.StringDestructor(__first);
                __first = (_STL.basic_string*)((byte*)__first + 12);
            }
            while (__first != __last);
        }
    }

    public unsafe static void DestroyString(_STL.basic_string* __pointer) {
        Module.StringDestructor(__pointer);
    }

    /// <summary>
    /// Always destroys the string. It frees the object's memory only when bit 0 of m is set, which
    /// lets one routine handle both in-place and heap-owned strings.
    /// </summary>
    public unsafe static void* DeleteString(_STL.basic_string* e, uint m) {
        Module.StringDestructor(e);
        if ((m & 1u) != 0u) {
            Module.delete(e);
        }

        return e;
    }

    public unsafe static void DestroyChars(sbyte* __unnamed000, sbyte* __unnamed001) {
    }


    /// <summary>
    /// Byte copy of a char range; returns __result + (__last - __first), or __result alone when the
    /// range is empty.
    /// </summary>
    public unsafe static sbyte* CopyChars(sbyte* __first, sbyte* __last, sbyte* __result) {
        if ((int)__last == (int)__first) {
            return __result;
        }

        var distance = (int)__last - (int)__first;
        return (sbyte*)Module.memmove(__result, __first, (uint)distance) + distance;
    }



    /// <summary>
    /// Uses whichever separator, forward slash or backslash, appears last, and returns the text
    /// before it. "a/b\c.txt" has its last '/' at index 1 and its last '\' at index 3, so it
    /// returns "a/b". With neither separator, both indexes are -1 and an empty string is returned.
    /// </summary>
    public static string GetDirectoryFromFileName(String fileName) {
        String fwdSlash = "/";
        String backslash = "\\";

        int lastFwdSlashIndex = fileName.LastIndexOf(fwdSlash);
        int lastBackslashIndex = fileName.LastIndexOf(backslash);

        int deviceStringLength;
        if(lastFwdSlashIndex > lastBackslashIndex)
            deviceStringLength = lastFwdSlashIndex;
        else
            deviceStringLength = lastBackslashIndex;

        if (deviceStringLength != -1)
            return fileName.Substring(0, deviceStringLength);

        return "";
    }

    public unsafe static void AddFilesToTree(_STL.string_vector* fileNames, TreeNode root) {
        // Both passes share this one Hashtable. Every name goes through AddPathToTree before any
        // goes through AddFileToTree. The element count is read again from the begin and finish
        // words on each iteration.
        Hashtable dirCache = new Hashtable();
        for (uint count = 0u; count < (uint)((*((int*)fileNames + 1) - *(int*)fileNames) / 12); count++) {
            AddPathToTree((_STL.basic_string*)((int)(count * 12u) + *(int*)fileNames), root, dirCache);
        }

        for (uint count = 0u; count < (uint)((*((int*)fileNames + 1) - *(int*)fileNames) / 12); count++) {

            //add file
            AddFileToTree((_STL.basic_string*)((int)(count * 12u) + *(int*)fileNames), root, dirCache);
        }
    }

    #region questEditor
    public unsafe static void DestroyStringList(mem.string_list* e) {
        // The string list has the string vector layout, so its destructor is the vector one.
        Module.StringVectorDestructor((_STL.string_vector*)e);
    }

    [SpecialName]
    public unsafe static mem.string_list* ConstructStringList(mem.string_list* e) {
        *(int*)e = 0;
        *((int*)e + 1) = 0;
        *((int*)e + 2) = 0;

        return e;
    }

    public unsafe static _STL.basic_string* GetStringVectorFront(_STL.string_vector* e) {
        return (_STL.basic_string*)(*(int*)e);
    }

    public unsafe static _STL.basic_string* GetStringVectorEnd(_STL.string_vector* e) {
        // Returns finish, one past the last string, not the last element.
        return (_STL.basic_string*)(*((int*)e + 1));
    }

    public unsafe static _STL.basic_string* GetConstStringVectorElement(_STL.string_vector* e, uint __n) {
        return (_STL.basic_string*)((int)(__n * 12) + *(int*)e);
    }

    /// <summary>
    /// The negation of StringEquals: true when the lengths differ or the bytes differ.
    /// </summary>
    public unsafe static bool StringNotEquals(_STL.basic_string* __x, sbyte* __s) {
        return Module.GetStringLength(__x) != Module.GetCStringLength(__s) ||
               Module.CompareChars(Module.GetStringData(__x), __s, Module.GetCStringLength(__s)) != 0;
    }

    [SpecialName]
    public unsafe static bool StringEquals(_STL.basic_string* __x, _STL.basic_string* __y) {
        // Lengths must match before bytes are compared, so CompareChars is given a single length,
        // that of __x.
        return Module.GetStringLength(__x) == Module.GetStringLength(__y) &&
               Module.CompareChars(Module.GetStringData(__x), Module.GetStringData(__y), Module.GetStringLength(__x)) == 0;
    }

    /// <summary>
    /// True when the trigger element is an action. IsCondition is true when it is a condition.
    /// </summary>
    public static bool IsAction(QuestEditor.ManagedTriggerElement t) {
        // Overload resolution picks this version when the argument's static type is
        // ManagedTriggerElement. The Object overloads below take any value, and a null argument
        // yields false.
        return t as QuestEditor.ManagedActionProperties != null;
    }

    public static bool IsCondition(QuestEditor.ManagedTriggerElement t) {
        return t as QuestEditor.ManagedConditionProperties != null;
    }

    public static bool IsTriggerElement(Object t) {
        return t as QuestEditor.ManagedTriggerElement != null;
    }

    public static bool IsTrigger(Object t) {
        return t as QuestEditor.ManagedTrigger != null;
    }

    public static bool IsQuestStep(Object t) {
        return t as QuestEditor.ManagedQuestStep != null;
    }

    public static bool IsAction(Object t) {
        return t as QuestEditor.ManagedActionProperties != null;
    }

    public static bool IsCondition(Object t) {
        return t as QuestEditor.ManagedConditionProperties != null;
    }

    public unsafe static int GetCharDistance(sbyte** __first, sbyte** __last) {
        // Both arguments point at char pointers. Each pointer's value is read as a 32-bit int, and
        // the difference is the byte distance between them.
        return *(int*)__last - *(int*)__first;
    }


    /// <summary>
    /// Raw memory needs no per-char construction, so this is the same memmove copy, returning the
    /// end of the destination range.
    /// </summary>
    public unsafe static sbyte* UninitializedCopyChars(sbyte* __first, sbyte* __last, sbyte* __result) {
        if ((int)__last == (int)__first) {
            return __result;
        }

        var distance = (int)__last - (int)__first;
        return (sbyte*)Module.memmove(__result, __first, (uint)distance) + distance;
    }

    public unsafe static int GetCharDistanceAux(sbyte** __first, sbyte** __last, _STL.random_access_iterator_tag* __unnamed002) {
        return *(int*)__last - *(int*)__first;
    }

    /// <summary>
    /// The true-type tag selects the memmove path for trivially copyable chars. The result is
    /// __result plus the number of bytes copied.
    /// </summary>
    public unsafe static sbyte* UninitializedCopyCharsAux(sbyte* __first, sbyte* __last, sbyte* __result, _STL.__true_type* __unnamed003) {
        if ((int)__last == (int)__first) {
            return __result;
        }

        var distance = (int)__last - (int)__first;
        return (sbyte*)Module.memmove(__result, __first, (uint)distance) + distance;
    }

    public unsafe static sbyte* CopyCharsAux(sbyte* __first, sbyte* __last, sbyte* __result, _STL.__true_type* __unnamed003) {
        if ((int)__last == (int)__first) {
            return __result;
        }

        var distance = (int)__last - (int)__first;
        return (sbyte*)Module.memmove(__result, __first, (uint)distance) + distance;
    }

    public unsafe static sbyte* CopyCharPointers(sbyte* __first, sbyte* __last, sbyte* __result, _STL.__true_type* __unnamed003) {
        if ((int)__last == (int)__first) {
            return __result;
        }

        var distance = (int)__last - (int)__first;
        return (sbyte*)Module.memmove(__result, __first, (uint)distance) + distance;
    }

    /// <summary>
    /// Builds a display form of a description. '{' and the character right after it are dropped,
    /// any other '}' is dropped, and digits become 'N'. "[empty]" is then replaced with "X". "Give
    /// {0} gold" becomes "Give  gold", and "Take 5" becomes "Take N". A '{' at the very end just
    /// ends the loop.
    /// </summary>
    public static String StripPropertyIndicators(String description) {
        String returnStr = "";

        for (int i = 0; i < description.Length; i++) {
            char c = description[i];
            // Skipping one character assumes each brace pair wraps a single character. Longer
            // indicators would have only their first character removed.
            if (c == '{') { //ignore an opening brace and the character after it
                i++;
            }
            else if (c != '}') { //ignore closing braces
                if (char.IsNumber(c))  //mask numbers
                    c = 'N';
                returnStr += c;
            }
        }
        // The replacement runs after the character pass. A digit inside the brackets would already
        // be 'N', and "[empty]" would no longer match.
        returnStr = returnStr.Replace("[empty]", "X");
        return returnStr;
    }
    #endregion

    public unsafe static int WinMain(HINSTANCE__* hInstance, HINSTANCE__* hPrevInstance, sbyte* lpCmdLine, int nCmdShow) {
        // Windows Forms needs a single-threaded apartment for the UI thread. TrySetApartmentState
        // returns false if the state is already fixed, and that result is ignored here.
        Thread.CurrentThread.TrySetApartmentState(ApartmentState.STA);
        // Blocks, running the message loop until the main QuestEditor form closes. Only then is 0
        // returned as the exit code.
        Application.Run(new QuestEditor.Form1());

        return 0;
    }
}
