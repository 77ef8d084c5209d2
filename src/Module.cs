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
    /// Returns the path up to its last backslash, without that backslash. For example, "a\\b\\c"
    /// gives "a\\b". A path with no backslash makes LastIndexOf return -1, and Substring then
    /// throws.
    /// </summary>
    public static string PopDirectory(string directoryPath) {
        int lastIndex = directoryPath.LastIndexOf("\\");
        return directoryPath.Substring(0, lastIndex);
    }

    /// <summary>
    /// Copies the byte range [__first, __last) to __result and returns the address one past the
    /// last byte written. For example, 12 bytes copied to address 1000 returns 1012. memmove is
    /// used, so the source and destination ranges may overlap.
    /// </summary>
    public unsafe static void* wv(void* __first, void* __last, void* __result) {
        void* result;

        // An empty range copies nothing and returns __result unchanged.
        if ((int)__last == (int)__first) {
            result = __result;
        }
        else {
            // Pointers are cast to int, so this arithmetic only holds in a 32-bit process.
            var distance = (int)__last - (int)__first;
            result = (byte*)Module.memmove(__result, __first, (uint)distance) + distance;
        }

        return result;
    }

    #region Placement New/Delete
    public unsafe static void* @new(uint __unnamed000, void* _Where) {
        return _Where;
    }

    public unsafe static void delete(void* __unnamed000, void* __unnamed001) {
    }
    #endregion

    [SpecialName]
    public unsafe static mem.at* wy(mem.at* e, mem.at* m) {
        xh((_STL.bk*)e, (_STL.bk*)m);
        return e;
    }

    [SpecialName]
    public unsafe static GAME.Color* wz(GAME.Color* e, GAME.Color* color) {
        *(float*)e = *(float*)color;
        *((float*)e + 1) = *((float*)color + 1);
        *((float*)e + 2) = *((float*)color + 2);
        *((float*)e + 3) = *((float*)color + 3);
        return e;
    }

    /// <summary>
    /// Runs the element cleanup in xf, then frees the object itself only when bit 0 of m is set.
    /// The pointer is returned either way.
    /// </summary>
    public unsafe static void* xd(EqEditorTestList* e, uint m) {
        xf(e);
        if ((m & 1u) != 0u) {
            Module.delete(e);
        }

        return e;
    }

    public unsafe static void xf(EqEditorTestList* e) {
        // The list member starts 4 bytes into the object.
        xm((_STL.bl*)((byte*)e + 4));
    }

    public unsafe static void xi(_STL.bk* e) {
        uint num = (uint)(*(int*)e);
        if (num != 0u) {
            // Frees the buffer using its capacity in bytes: the third field minus the first,
            // rounded down to a multiple of 4.
            Module.aea((void*)num, (uint)((int)((uint)(*((int*)e + 2)) - num) >> 2 << 2));
        }
    }

    public unsafe static uint xj(_STL.bl* e) {
        // The element count is the byte span between the first two fields divided by the 12-byte
        // element size.
        return (uint)((*((int*)e + 1) - *(int*)e) / 12);
    }

    public unsafe static _STL.v* xk(_STL.bl* e, uint __n) {
        return (_STL.v*)((int)(__n * 12) + *(int*)e);
    }

    [SpecialName]
    public unsafe static _STL.bl* xl(_STL.bl* e, _STL.ay* __a) {
        *(int*)e = 0;
        *((int*)e + 1) = 0;
        *((int*)e + 2) = 0;
        return e;
    }

    [SpecialName]
    public unsafe static _STL.ay* xo(_STL.ay* e) {
        return e;
    }

    public unsafe static void xq(_STL.ay* e) {
    }

    public unsafe static _STL.bj* xr(_STL.bk* e, _STL.bj* m) {
        return m;
    }

    public unsafe static uint xs(_STL.bk* e) {
        // The element count is the byte span divided by 4, the size of one uint.
        return (uint)(*((int*)e + 1) - *(int*)e >> 2);
    }

    [SpecialName]
    public unsafe static _STL.bt* xt(_STL.bt* e, uint __n, _STL.bj* __a) {
        *(int*)e = 0;
        *((int*)e + 1) = 0;

        // The third field, at offset 8, holds the end-of-capacity pointer.
        _STL.bx* asStp = (_STL.bx*)((byte*)e + 8);

        Module.yf(asStp, __a, null);

        void* num;
        // Requesting zero elements allocates nothing and leaves all three pointers null.
        if (__n != 0u) {
            num = Module.adz(__n << 2);
        }
        else {
            num = null;
        }

        *(int*)e = (int)num;
        *((int*)e + 1) = (int)num;
        *(int*)asStp = (int)__n * 4 + (int)num;

        return e;
    }

    public unsafe static void xu(_STL.bt* e) {
        uint num = (uint)(*(int*)e);
        if (num != 0u) {
            Module.aea((void*)num, (uint)((int)((uint)(*((int*)e + 2)) - num) >> 2 << 2));
        }
    }

    public unsafe static void xv(_STL.bj* e) {
    }

    public unsafe static _STL.v* xx(_STL.bl* e) {
        return (_STL.v*)(*(int*)e);
    }

    [SpecialName]
    public unsafe static _STL.bu* xy(_STL.bu* e, _STL.ay* __a) {
        *(int*)e = 0;
        *((int*)e + 1) = 0;

        _STL.bz* asStp = (_STL.bz*)((byte*)e + 8);

        Module.yk(asStp, __a, null);

        return e;
    }

    public unsafe static void xz(_STL.bu* e) {
        uint num = (uint)(*(int*)e);
        if (num != 0u) {
            // Frees the buffer using its capacity rounded down to whole 12-byte elements.
            Module.aea((void*)num, (uint)((*((int*)e + 2) - (int)num) / 12 * 12));
        }
    }

    public unsafe static void ya(_STL.bx* e) {
    }

    public unsafe static void yb(_STL.bz* e) {
    }

    [SpecialName]
    public unsafe static _STL.bj* yc(_STL.bj* e, _STL.bj* __unnamed000) {
        return e;
    }

    public unsafe static void ye(_STL.bj* e, uint* __p, uint __n) {
        if (__p != (uint*)null) {
            Module.aea(__p, __n << 2);
            return;
        }
    }

    [SpecialName]
    public unsafe static _STL.bx* yf(_STL.bx* e, _STL.bj* __a, uint* __p) {
        *(int*)e = (int)__p;
        return e;
    }

    /// <summary>
    /// Destroys each 12-byte element from begin to end first, then frees the buffer. Freeing first
    /// would leave the destructor running on released memory.
    /// </summary>
    public unsafe static void yg(_STL.bl* e) {
        int num = *((int*)e + 1);
        int num2 = *(int*)e;
        if (num2 != num) {
            do {
                Module.aeg((_STL.v*)num2);
                num2 += 12;
            }
            while (num2 != num);
        }

        int num3 = *(int*)e;
        if (num3 != 0) {
            Module.aea((void*)num3, (uint)((*((int*)e + 2) - num3) / 12 * 12));
        }
    }

    public unsafe static void yh(_STL.bl* e, _STL.v* __s, _STL.v* __f, _STL.v* __e) {
        *(int*)e = (int)__s;
        *((int*)e + 1) = (int)__f;
        *((int*)e + 2) = (int)__e;
    }

    public unsafe static void yj(_STL.ay* e, _STL.v* __p, uint __n) {
        if (__p != (_STL.v*)null) {
            Module.aea(__p, __n * 12u);
            return;
        }
    }

    [SpecialName]
    public unsafe static _STL.bz* yk(_STL.bz* e, _STL.ay* __a, _STL.v* __p) {
        *(int*)e = (int)__p;
        return e;
    }

    [SpecialName]
    public unsafe static _STL.ay* xo(_STL.ay* e, _STL.ay* __unnamed000) {
        return e;
    }

    [SpecialName]
    public unsafe static bool yl(_STL.v* __x, sbyte* __s) {
        // Equal only if the lengths match and the bytes compare equal. Checking the length first
        // skips the byte compare when the sizes already differ.
        return Module.aed(__x) == Module.aee(__s) &&
               Module.aec(Module.aeb(__x), __s, Module.aee(__s)) == 0 ?
               true : false;
    }

    public unsafe static uint* ym(uint* __first, uint* __last, uint* __result, _STL.__true_type* __unnamed003) {
        if ((int)__last == (int)__first) {
            return __result;
        }

        var distance = (int)__last - (int)__first;
        return (uint*)((byte*)Module.memmove(__result, __first, (uint)distance) + distance);
    }

    public unsafe static void yn(uint* __first, uint* __last) {
    }

    public unsafe static void yo(_STL.v* __first, _STL.v* __last) {
        if (__first != __last) {
            _STL.v* ptr = __first;
            do {
                Module.aeg(ptr);
                ptr = (_STL.v*)((byte*)ptr + 12);
            }
            while (ptr != __last);
        }
    }

    /// <summary>
    /// If aef throws, flag is still false, so the finally block runs the placement delete on __p.
    /// aef sets flag only when it returns normally.
    /// </summary>
    public unsafe static void yp(_STL.v* __p, _STL.v* __val) {
        bool flag = false;
        try {
            if (__p == null) {
                flag = true;
            }
            else {
                Module.aef(__p, __val);
                flag = true;
            }
        }
        finally {
            if (!flag) {
                Module.delete(__p, __p);
            }
        }
    }

    public unsafe static uint* yq(uint* __a, uint* __b) {
        // Returns the pointer to the larger value. On a tie it returns __a.
        return (uint*)((*__a < *__b) ? __b : __a);
    }

    public unsafe static uint* yu(uint* __first, uint* __last, uint* __result, _STL.__true_type* __unnamed003) {
        if ((int)__last == (int)__first) {
            return __result;
        }

        var distance = (int)__last - (int)__first;
        return (uint*)((byte*)Module.memmove(__result, __first, (uint)(distance)) + distance);
    }

    public unsafe static void yv(uint* __first, uint* __last, uint* __unnamed002) {
    }

    public unsafe static void yw(_STL.v* __first, _STL.v* __last, _STL.v* __unnamed002) {
        if (__first != __last) {
            _STL.v* ptr = __first;
            do {
                Module.aeg(ptr);
                ptr = (_STL.v*)((byte*)ptr + 12);
            }
            while (ptr != __last);
        }
    }

    public unsafe static uint* yz(uint* __first, uint* __last, uint* __result, _STL.__true_type* __unnamed003) {
        if ((int)__last == (int)__first) {
            return __result;
        }

        var distance = (int)__last - (int)__first;
        return (uint*)((byte*)Module.memmove(__result, __first, (uint)distance) + distance);
    }

    public unsafe static void za(uint* __unnamed000, uint* __unnamed001, _STL.__true_type* __unnamed002) {
    }

    public unsafe static void zb(_STL.v* __first, _STL.v* __last, _STL.__false_type* __unnamed002) {
        if (__first != __last) {
            do {
                Module.aeg(__first);
                __first = (_STL.v*)((byte*)__first + 12);
            }
            while (__first != __last);
        }
    }

    public unsafe static void zc(_STL.v* __pointer) {
        Module.aeg(__pointer);
    }

    /// <summary>
    /// Runs the destructor, then frees the memory only when bit 0 of m is set.
    /// </summary>
    public unsafe static void* zd(_STL.v* e, uint m) {
        Module.aeg(e);
        if ((m & 1u) != 0u) {
            Module.delete(e);
        }

        return e;
    }

    public unsafe static void ze(sbyte* __unnamed000, sbyte* __unnamed001) {
    }


    public unsafe static sbyte* zf(sbyte* __first, sbyte* __last, sbyte* __result) {
        if ((int)__last == (int)__first) {
            return __result;
        }

        var distance = (int)__last - (int)__first;
        return (sbyte*)Module.memmove(__result, __first, (uint)distance) + distance;
    }



    /// <summary>
    /// Returns the text before whichever separator comes last, '/' or '\\'. For example,
    /// "dir/sub\\file.txt" gives "dir/sub". If neither separator is present, the result is an empty
    /// string.
    /// </summary>
    public static string GetDirectoryFromFileName(String modulename) {
        String fwdSlash = "/";
        String backslash = "\\";

        int lastFwdSlashIndex = modulename.LastIndexOf(fwdSlash);
        int lastBackslashIndex = modulename.LastIndexOf(backslash);

        int deviceStringLength;
        if(lastFwdSlashIndex > lastBackslashIndex)
            deviceStringLength = lastFwdSlashIndex;
        else
            deviceStringLength = lastBackslashIndex;

        if (deviceStringLength != -1)
            return modulename.Substring(0, deviceStringLength);

        return "";
    }

    public unsafe static void AddFilesToTree(_STL.bl* fileNames, TreeNode root) {
        Hashtable dirCache = new Hashtable();
        // Two passes are made. Every folder path is added to dirCache before any file is placed,
        // so a file never looks up a folder node that does not exist yet. Entries are 12 bytes
        // apart; the count is (end - begin) / 12.
        for (uint count = 0u; count < (uint)((*((int*)fileNames + 1) - *(int*)fileNames) / 12); count++) {
            AddPathToTree((_STL.v*)((int)(count * 12u) + *(int*)fileNames), root, dirCache);
        }

        for (uint count = 0u; count < (uint)((*((int*)fileNames + 1) - *(int*)fileNames) / 12); count++) {

            //add file
            AddFileToTree((_STL.v*)((int)(count * 12u) + *(int*)fileNames), root, dirCache);
        }
    }

    #region questEditor
    public unsafe static void zi(mem.dn* e) {
        Module.xm((_STL.bl*)e);
    }

    [SpecialName]
    public unsafe static mem.dn* zj(mem.dn* e) {
        *(int*)e = 0;
        *((int*)e + 1) = 0;
        *((int*)e + 2) = 0;

        return e;
    }

    public unsafe static _STL.v* axc(_STL.bl* e) {
        return (_STL.v*)(*(int*)e);
    }

    public unsafe static _STL.v* zk(_STL.bl* e) {
        return (_STL.v*)(*((int*)e + 1));
    }

    public unsafe static _STL.v* axb(_STL.bl* e, uint __n) {
        return (_STL.v*)((int)(__n * 12) + *(int*)e);
    }

    /// <summary>
    /// The negation of yl: true when the lengths differ or the bytes differ.
    /// </summary>
    public unsafe static bool zl(_STL.v* __x, sbyte* __s) {
        return Module.aed(__x) != Module.aee(__s) ||
               Module.aec(Module.aeb(__x), __s, Module.aee(__s)) != 0 ?
               true : false;
    }

    [SpecialName]
    public unsafe static bool yl(_STL.v* __x, _STL.v* __y) {
        // Only __x's length is passed to the compare. This is enough because the lengths were
        // already found equal.
        return Module.aed(__x) == Module.aed(__y) &&
               Module.aec(Module.aeb(__x), Module.aeb(__y), Module.aed(__x)) == 0 ?
               true : false;
    }

    /// <summary>
    /// True when the trigger element is an action. zo is true when it is a condition.
    /// </summary>
    public static bool zn(QuestEditor.ManagedTriggerElement t) {
        return (object)t as QuestEditor.ManagedActionProperties != null;
    }

    public static bool zo(QuestEditor.ManagedTriggerElement t) {
        return (object)t as QuestEditor.ManagedConditionProperties != null;
    }

    public static bool zp(Object t) {
        return t as QuestEditor.ManagedTriggerElement != null;
    }

    public static bool zq(Object t) {
        return t as QuestEditor.ManagedTrigger != null;
    }

    public static bool zr(Object t) {
        return t as QuestEditor.ManagedQuestStep != null;
    }

    public static bool zs(Object t) {
        return t as QuestEditor.ManagedActionProperties != null;
    }

    public static bool zt(Object t) {
        return t as QuestEditor.ManagedConditionProperties != null;
    }

    public unsafe static int zw(sbyte** __first, sbyte** __last) {
        // Reads the int at each address and subtracts, so the result is the distance between the
        // two stored char pointers, in bytes.
        return *(int*)__last - *(int*)__first;
    }


    public unsafe static sbyte* zx(sbyte* __first, sbyte* __last, sbyte* __result) {
        if ((int)__last == (int)__first) {
            return __result;
        }

        var distance = (int)__last - (int)__first;
        return (sbyte*)Module.memmove(__result, __first, (uint)distance) + distance;
    }

    public unsafe static int zy(sbyte** __first, sbyte** __last, _STL.random_access_iterator_tag* __unnamed002) {
        return *(int*)__last - *(int*)__first;
    }

    public unsafe static sbyte* zz(sbyte* __first, sbyte* __last, sbyte* __result, _STL.__true_type* __unnamed003) {
        if ((int)__last == (int)__first) {
            return __result;
        }

        var distance = (int)__last - (int)__first;
        return (sbyte*)Module.memmove(__result, __first, (uint)distance) + distance;
    }

    public unsafe static sbyte* aab(sbyte* __first, sbyte* __last, sbyte* __result, _STL.__true_type* __unnamed003) {
        if ((int)__last == (int)__first) {
            return __result;
        }

        var distance = (int)__last - (int)__first;
        return (sbyte*)Module.memmove(__result, __first, (uint)distance) + distance;
    }

    public unsafe static sbyte* aae(sbyte* __first, sbyte* __last, sbyte* __result, _STL.__true_type* __unnamed003) {
        if ((int)__last == (int)__first) {
            return __result;
        }

        var distance = (int)__last - (int)__first;
        return (sbyte*)Module.memmove(__result, __first, (uint)distance) + distance;
    }

    /// <summary>
    /// Produces a comparable form of a description. A '{' and the character right after it are
    /// dropped, as is every '}'. Every digit becomes 'N', and "[empty]" becomes "X". For example,
    /// "Give {0} 25 gold" gives "Give  NN gold". A '{' as the last character just ends the loop.
    /// </summary>
    public static String StripPropertyIndicators(String description) {
        String returnStr = "";

        for (int i = 0; i < description.Length; i++) {
            char c = description[i];
            if (c == '{') { //ignore an opening brace and the character after it
                i++;
            }
            else if (c != '}') { //ignore closing braces
                if (char.IsNumber(c))  //mask numbers
                    c = 'N';
                // Repeated string concatenation makes this quadratic in the length of the
                // description.
                returnStr += c;
            }
        }
        returnStr = returnStr.Replace("[empty]", "X");
        return returnStr;
    }
    #endregion

    public unsafe static int WinMain(HINSTANCE__* hInstance, HINSTANCE__* hPrevInstance, sbyte* lpCmdLine, int nCmdShow) {
        // Windows Forms needs a single-threaded apartment for dialogs and the clipboard.
        // TrySetApartmentState returns false if the apartment state was already fixed.
        Thread.CurrentThread.TrySetApartmentState(ApartmentState.STA);
        Application.Run(new QuestEditor.Form1());

        return 0;
    }
}
