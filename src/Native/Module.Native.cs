using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Windows.Forms;

/// <summary>
/// The runtime helpers that Module.cs calls. Those over the native containers (strings of 12
/// bytes: first, last and end-of-storage addresses) keep Module.cs's 32-bit layout, so like it
/// they hold only in a 32-bit process.
/// </summary>
internal unsafe partial class Module
{
    // The length of the trim list of ManagedDialogPak.TrimAndClean: a comma and a NUL.
    internal const uint TrimCharCount = 2;

    public static void* memmove(void* destination, void* source, uint count)
    {
        Buffer.MemoryCopy(source, destination, count, count);
        return destination;
    }

    // Allocates and frees native memory.
    public static void* AllocateBytes(uint size) { return (void*)Marshal.AllocHGlobal((int)size); }
    public static void FreeBytes(void* p, uint size) { Marshal.FreeHGlobal((IntPtr)p); }

    // A native string: its characters, its comparison, its length and strlen.
    public static sbyte* GetStringData(_STL.basic_string* s) { return (sbyte*)(*(int*)s); }
    public static int CompareChars(sbyte* a, sbyte* b, uint count)
    {
        for (uint i = 0; i < count; i++)
        {
            if (a[i] != b[i])
            {
                return a[i] < b[i] ? -1 : 1;
            }
        }
        return 0;
    }
    public static uint GetStringLength(_STL.basic_string* s) { return (uint)(*((int*)s + 1) - *(int*)s); }
    public static uint GetCStringLength(sbyte* s) { uint n = 0; while (s[n] != 0) n++; return n; }

    /// <summary>
    /// Makes p a copy of the native string val; StringDestructor frees what such a copy holds.
    /// </summary>
    public static void StringCopyConstructor(_STL.basic_string* p, _STL.basic_string* val)
    {
        uint length = GetStringLength(val);
        sbyte* copy = (sbyte*)AllocateBytes(length + 1);
        memmove(copy, GetStringData(val), length);
        copy[length] = 0;
        *(int*)p = (int)copy;
        *((int*)p + 1) = (int)copy + (int)length;
        *((int*)p + 2) = (int)copy + (int)length + 1;
    }
    public static void StringDestructor(_STL.basic_string* p)
    {
        if (*(int*)p != 0)
        {
            FreeBytes((void*)(*(int*)p), 0);
        }
    }

    // Frees a vector of native strings.
    public static void StringVectorDestructor(_STL.string_vector* e) { DestroyStringVector(e); }

    /// <summary>
    /// Makes the vector of uints e a copy of m.
    /// </summary>
    public static void AssignUIntVector(_STL.uint_vector* e, _STL.uint_vector* m)
    {
        UIntVectorDestructor(e);
        uint count = GetUIntVectorSize(m);
        void* buffer = count != 0 ? AllocateBytes(count << 2) : null;
        if (count != 0)
        {
            memmove(buffer, (void*)(*(int*)m), count << 2);
        }
        *(int*)e = (int)buffer;
        *((int*)e + 1) = (int)buffer + (int)(count << 2);
        *((int*)e + 2) = *((int*)e + 1);
    }

    public static void AddPathToTree(_STL.basic_string* path, TreeNode root, Hashtable dirCache)
    {
        AddPathToTree(new string(GetStringData(path), 0, (int)GetStringLength(path)), root, dirCache);
    }

    public static void AddFileToTree(_STL.basic_string* path, TreeNode root, Hashtable dirCache)
    {
        AddFileToTree(new string(GetStringData(path), 0, (int)GetStringLength(path)), root, dirCache);
    }

    /// <summary>
    /// Adds a folder node for each folder of the '/'-separated file path that dirCache does not
    /// hold yet, each under its parent folder, and keeps them in dirCache by their paths.
    /// </summary>
    public static void AddPathToTree(string path, TreeNode root, Hashtable dirCache)
    {
        TreeNode parent = root;
        for (int slash = path.IndexOf('/'); slash != -1; slash = path.IndexOf('/', slash + 1))
        {
            string directory = path.Substring(0, slash);
            TreeNode node = (TreeNode)dirCache[directory];
            if (node == null)
            {
                node = new QuestEditor.DirectoryTreeNode(directory, 0, 1);
                dirCache[directory] = node;
                parent.Nodes.Add(node);
            }
            parent = node;
        }
    }

    /// <summary>
    /// Adds the file's node under the node of its folder, which AddPathToTree has made.
    /// </summary>
    public static void AddFileToTree(string path, TreeNode root, Hashtable dirCache)
    {
        int slash = path.LastIndexOf('/');
        TreeNode parent = slash == -1 ? root : (TreeNode)dirCache[path.Substring(0, slash)];
        parent.Nodes.Add(new QuestEditor.FileTreeNode(path, 2, 2));
    }
}

internal unsafe partial class Module
{
    /// <summary>
    /// Makes the wrapper of the condition type at conditionNumber in the element table, or, for
    /// -1, of the type named conditionClassName, with a new native condition of that type;
    /// managedCondition stays null past the end of the table.
    /// </summary>
    public static void QueryConditionProperties(int conditionNumber, ref QuestEditor.ManagedConditionProperties managedCondition, sbyte* conditionClassName, Form parent)
    {
        managedCondition = GAME.Query<QuestEditor.ManagedConditionProperties>(GAME.ConditionTypes, conditionNumber, conditionClassName, parent);
        managedCondition?.SetBaseCondition((GAME.TriggerCondition*)GAME.NewElement(GAME.ConditionTypes[managedCondition.GetSelectionIndex()]));
    }
}
