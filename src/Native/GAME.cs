using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;

/// <summary>
/// The native quest model. A native object is a 64-byte block from the native heap; the registry
/// maps the block's address to the C# object that holds its data, so the wrappers keep comparing
/// and passing raw pointers as before.
/// </summary>
public static unsafe partial class GAME
{
    const int BlockSize = 64;
    // The reward interface of the reward actions sits this many bytes into the action.
    internal const int RewardInterfaceOffset = 60;

    static readonly Dictionary<IntPtr, object> registry = new Dictionary<IntPtr, object>();

    internal static void* Allocate(object data)
    {
        IntPtr block = Marshal.AllocHGlobal(BlockSize);
        registry[block] = data;
        return (void*)block;
    }

    internal static T Lookup<T>(void* address) where T : class
    {
        object data;
        registry.TryGetValue((IntPtr)address, out data);
        return data as T;
    }

    internal static void Free(void* address)
    {
        if (address != null && registry.Remove((IntPtr)address))
        {
            registry.Remove((IntPtr)address + RewardInterfaceOffset);
            Marshal.FreeHGlobal((IntPtr)address);
        }
    }

    /// <summary>
    /// A native copy of the text, for a setter.
    /// </summary>
    public static sbyte* ConvertString(string text)
    {
        return (sbyte*)Marshal.StringToHGlobalAnsi(text ?? "");
    }

    internal static string Text(sbyte* text)
    {
        return text == null ? "" : new string(text);
    }

    /// <summary>
    /// What every native object shares: the list of its parent that holds it, and the native
    /// copies of the strings it has handed out, each kept until that value changes.
    /// </summary>
    internal abstract class Node
    {
        readonly Dictionary<string, KeyValuePair<string, IntPtr>> handedOut = new Dictionary<string, KeyValuePair<string, IntPtr>>();
        internal List<IntPtr> Siblings;

        internal sbyte* HandOut(string key, string value)
        {
            value = value ?? "";
            KeyValuePair<string, IntPtr> copy;
            if (handedOut.TryGetValue(key, out copy))
            {
                if (copy.Key == value)
                {
                    return (sbyte*)copy.Value;
                }
                Marshal.FreeHGlobal(copy.Value);
            }
            IntPtr text = Marshal.StringToHGlobalAnsi(value);
            handedOut[key] = new KeyValuePair<string, IntPtr>(value, text);
            return (sbyte*)text;
        }
    }

    internal sealed class QuestData : Node
    {
        internal string Name = "";
        internal readonly string[] ItemTags = { "", "", "" };
        internal readonly int[] Gold = new int[3];
        internal readonly int[] Experience = new int[3];
        internal int SkillPoints;
        internal int AttributePoints;
        internal readonly List<IntPtr> Steps = new List<IntPtr>();
    }

    internal sealed class QuestStepData : Node
    {
        internal string Name = "New Quest Step";
        internal string Description = "";
        internal string Comment = "";
        internal readonly List<IntPtr> Triggers = new List<IntPtr>();
    }

    internal sealed class TriggerData : Node
    {
        internal string Name = "New Trigger";
        internal bool Active = true;
        internal bool Ratchet;
        internal string Comment = "";
        internal readonly List<IntPtr> Conditions = new List<IntPtr>();
        internal readonly List<IntPtr> Actions = new List<IntPtr>();
    }

    internal static QuestData QuestOf(Quest* quest) { return Lookup<QuestData>(quest); }
    internal static QuestStepData StepOf(QuestStep* step) { return Lookup<QuestStepData>(step); }
    internal static TriggerData TriggerOf(Trigger* trigger) { return Lookup<TriggerData>(trigger); }

    internal static IntPtr Append(List<IntPtr> list, void* item)
    {
        list.Add((IntPtr)item);
        Lookup<Node>(item).Siblings = list;
        return (IntPtr)item;
    }

    static void* At(List<IntPtr> list, int index)
    {
        return (index >= 0 && index < list.Count) ? (void*)list[index] : null;
    }

    /// <summary>
    /// Removes the object from the list of its parent; the object itself lives on.
    /// </summary>
    internal static void RemoveFromParent(void* item)
    {
        Node node = Lookup<Node>(item);
        if (node != null && node.Siblings != null)
        {
            node.Siblings.Remove((IntPtr)item);
            node.Siblings = null;
        }
    }

    /// <summary>
    /// Moves the object one place up (-1) or down (+1) in the list of its parent; the first one
    /// stays first and the last one last.
    /// </summary>
    internal static void Move(void* item, int offset)
    {
        Node node = Lookup<Node>(item);
        if (node == null || node.Siblings == null)
        {
            return;
        }
        int index = node.Siblings.IndexOf((IntPtr)item);
        int target = index + offset;
        if (index >= 0 && target >= 0 && target < node.Siblings.Count)
        {
            node.Siblings[index] = node.Siblings[target];
            node.Siblings[target] = (IntPtr)item;
        }
    }

    #region Quest steps
    public static sbyte* QuestStep_GetName(QuestStep* step) { return StepOf(step).HandOut("Name", StepOf(step).Name); }
    public static void QuestStep_SetName(QuestStep* step, sbyte* name) { StepOf(step).Name = Text(name); }
    public static sbyte* QuestStep_GetDescription(QuestStep* step) { return StepOf(step).HandOut("Description", StepOf(step).Description); }
    public static void QuestStep_SetDescription(QuestStep* step, sbyte* text) { StepOf(step).Description = Text(text); }
    public static sbyte* QuestStep_GetComment(QuestStep* step) { return StepOf(step).HandOut("Comment", StepOf(step).Comment); }
    public static void QuestStep_SetComment(QuestStep* step, sbyte* comment) { StepOf(step).Comment = Text(comment); }
    public static int QuestStep_GetTriggerCount(QuestStep* step) { return StepOf(step).Triggers.Count; }
    public static Trigger* QuestStep_GetTrigger(QuestStep* step, int index) { return (Trigger*)At(StepOf(step).Triggers, index); }
    public static int QuestStep_GetTriggerIdx(QuestStep* step, Trigger* trigger) { return StepOf(step).Triggers.IndexOf((IntPtr)trigger); }
    public static Trigger* QuestStep_AddTrigger(QuestStep* step) { return (Trigger*)Append(StepOf(step).Triggers, Allocate(new TriggerData())); }
    // A step of this model has no trigger of its own that completes it.
    public static Trigger* QuestStep_GetCompletionTrigger(QuestStep* step) { return null; }
    public static void QuestStep_SelfDestruct(QuestStep* step) { RemoveFromParent(step); }
    public static void QuestStep_MoveUp(QuestStep* step) { Move(step, -1); }
    public static void QuestStep_MoveDown(QuestStep* step) { Move(step, 1); }
    #endregion

    #region Triggers
    public static sbyte* Trigger_GetName(Trigger* trigger) { return TriggerOf(trigger).HandOut("Name", TriggerOf(trigger).Name); }
    public static void Trigger_SetName(Trigger* trigger, sbyte* name) { TriggerOf(trigger).Name = Text(name); }
    public static bool Trigger_GetActive(Trigger* trigger) { return TriggerOf(trigger).Active; }
    public static void Trigger_SetActive(Trigger* trigger, bool active) { TriggerOf(trigger).Active = active; }
    public static bool Trigger_GetRatchet(Trigger* trigger) { return TriggerOf(trigger).Ratchet; }
    public static void Trigger_SetRatchet(Trigger* trigger, bool ratchet) { TriggerOf(trigger).Ratchet = ratchet; }
    public static sbyte* Trigger_GetComment(Trigger* trigger) { return TriggerOf(trigger).HandOut("Comment", TriggerOf(trigger).Comment); }
    public static void Trigger_SetComment(Trigger* trigger, sbyte* comment) { TriggerOf(trigger).Comment = Text(comment); }
    public static int Trigger_GetConditionCount(Trigger* trigger) { return TriggerOf(trigger).Conditions.Count; }
    public static TriggerCondition* Trigger_GetCondition(Trigger* trigger, int index) { return (TriggerCondition*)At(TriggerOf(trigger).Conditions, index); }
    public static void Trigger_AddCondition(Trigger* trigger, TriggerCondition* condition) { Append(TriggerOf(trigger).Conditions, condition); }
    public static int Trigger_GetActionCount(Trigger* trigger) { return TriggerOf(trigger).Actions.Count; }
    public static TriggerAction* Trigger_GetAction(Trigger* trigger, int index) { return (TriggerAction*)At(TriggerOf(trigger).Actions, index); }
    public static void Trigger_AddAction(Trigger* trigger, TriggerAction* action) { Append(TriggerOf(trigger).Actions, action); }
    public static void Trigger_SelfDestruct(Trigger* trigger) { RemoveFromParent(trigger); }
    public static void Trigger_MoveUp(Trigger* trigger) { Move(trigger, -1); }
    public static void Trigger_MoveDown(Trigger* trigger) { Move(trigger, 1); }
    #endregion

    #region Streams
    /// <summary>
    /// A native stream over a file or a memory buffer.
    /// </summary>
    internal sealed class StreamData : Node
    {
        internal Stream Stream;
        internal BinaryWriter Writer;
        internal BinaryReader Reader;
    }

    internal static StreamData StreamOf(IOStream* stream) { return Lookup<StreamData>(stream); }

    static IOStream* OpenStream(Stream stream)
    {
        // A file is opened one way only, and each of BinaryWriter and BinaryReader throws on a
        // stream that does not go its way.
        return (IOStream*)Allocate(new StreamData { Stream = stream, Writer = stream.CanWrite ? new BinaryWriter(stream) : null, Reader = stream.CanRead ? new BinaryReader(stream) : null });
    }

    /// <summary>
    /// Opens a file to write (or to read); null when it can't be opened.
    /// </summary>
    public static IOStream* IOStream_OpenFile(sbyte* fileName, bool write)
    {
        try
        {
            return OpenStream(write ? new FileStream(Text(fileName), FileMode.Create, FileAccess.Write)
                                    : new FileStream(Text(fileName), FileMode.Open, FileAccess.Read));
        }
        catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is ArgumentException || e is NotSupportedException)
        {
            return null;
        }
    }

    /// <summary>
    /// A stream over a copy of size bytes at data, or over an empty buffer to write to.
    /// </summary>
    public static IOStream* IOStream_OpenMemory(void* data, uint size)
    {
        byte[] bytes = new byte[size];
        if (size != 0)
        {
            Marshal.Copy((IntPtr)data, bytes, 0, (int)size);
        }
        MemoryStream memory = new MemoryStream();
        memory.Write(bytes, 0, bytes.Length);
        memory.Position = 0;
        return OpenStream(memory);
    }

    /// <summary>
    /// A native copy of all that was written to a memory stream; its size goes to size.
    /// </summary>
    public static uint* IOStream_CopyData(IOStream* stream, out int size)
    {
        StreamData data = StreamOf(stream);
        data.Writer.Flush();
        byte[] bytes = ((MemoryStream)data.Stream).ToArray();
        IntPtr copy = Marshal.AllocHGlobal(Math.Max(bytes.Length, 1));
        Marshal.Copy(bytes, 0, copy, bytes.Length);
        size = bytes.Length;
        return (uint*)copy;
    }

    public static void IOStream_Close(IOStream* stream)
    {
        StreamData data = StreamOf(stream);
        if (data != null)
        {
            data.Writer?.Flush();
            data.Stream.Dispose();
            Free(stream);
        }
    }
    #endregion
}
