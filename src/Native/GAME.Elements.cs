/*
 * Models trigger conditions and actions as native blocks backed by managed ElementData. An
 * ElementType from the action or condition tables names a wrapper class, a description template
 * and field defaults. NewElement copies those defaults into a new ElementData, allocates a block
 * for it and registers it at a second address as well. Every pointer-taking accessor, including
 * the exported TriggerAction_ and TriggerCondition_ functions and the per-type structs, finds the
 * data again through ElementOf. WriteElement stores an element as its class name, comment,
 * kind-specific flags and name/value text pairs. IOStream_PeekClassName lets a reader learn that
 * name before creating the element, and ReadElement then reads it back.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using QuestEditor;

/// <summary>
/// The conditions and actions of a trigger: one element type a row of the element table, one
/// element a block whose fields are those of its type.
/// </summary>
public static unsafe partial class GAME
{
    internal sealed class ElementType
    {
        /// <summary>
        /// The wrapper decides both ClassName and, through IsAction, whether the element is saved
        /// with a delay time or with Not and Resettable.
        /// </summary>
        internal readonly Type Wrapper;
        internal readonly string ClassName;
        internal readonly string Description;
        internal readonly KeyValuePair<string, object>[] Fields;

        /// <summary>
        /// fieldsAndDefaults holds each field's name followed by its default value, which also
        /// gives the field's type. In the description, &lt;Name&gt; stands for that field's value.
        /// </summary>
        internal ElementType(Type wrapper, string description, params object[] fieldsAndDefaults)
        {
            Wrapper = wrapper;
            // Every occurrence of "Properties" is removed from the wrapper's name, so a wrapper
            // named FooProperties has the class name Foo. This is the name written to streams and
            // matched by FindElementType and Query.
            ClassName = wrapper.Name.Replace("Properties", "");
            Description = description;
            // Integer division pairs the arguments, so five arguments give two fields and the
            // unpaired last one is dropped; Fields keeps the argument order.
            Fields = new KeyValuePair<string, object>[fieldsAndDefaults.Length / 2];
            for (int i = 0; i < Fields.Length; i++)
            {
                Fields[i] = new KeyValuePair<string, object>((string)fieldsAndDefaults[2 * i], fieldsAndDefaults[2 * i + 1]);
            }
        }

        /// <summary>
        /// An element counts as an action when its wrapper is or derives from
        /// ManagedActionProperties; every other wrapper is handled as a condition.
        /// </summary>
        internal bool IsAction { get { return typeof(ManagedActionProperties).IsAssignableFrom(Wrapper); } }
    }

    internal sealed class ElementData : Node
    {
        internal readonly ElementType Type;
        /// <summary>
        /// Starts as a copy of the type's defaults, so each stored value also carries the field's
        /// type, which the typed getters and ReadElement rely on.
        /// </summary>
        internal readonly Dictionary<string, object> Fields = new Dictionary<string, object>();
        internal string Comment = "";
        /// <summary>
        /// Not and Resettable are saved only for conditions and DelayTime only for actions, as
        /// WriteElement and ReadElement choose by IsAction.
        /// </summary>
        internal bool Not;
        internal bool Resettable;
        internal float DelayTime;
        internal Trigger* ParentTrigger;

        internal ElementData(ElementType type)
        {
            Type = type;
            foreach (KeyValuePair<string, object> field in type.Fields)
            {
                Fields[field.Key] = field.Value;
            }
        }
    }

    internal static ElementData ElementOf(void* element) { return Lookup<ElementData>(element); }

    /// <summary>
    /// A new native element of the given type; the reward interface of an action is reached at
    /// its fixed offset into the block.
    /// </summary>
    internal static void* NewElement(ElementType type)
    {
        ElementData data = new ElementData(type);
        void* element = Allocate(data);
        // The same ElementData is registered at the block address plus RewardInterfaceOffset, so a
        // lookup through either address finds this element.
        registry[(IntPtr)element + RewardInterfaceOffset] = data;
        return element;
    }

    /// <summary>
    /// A new element of the type whose native class name is className; unknown names are an
    /// error of the data that holds them.
    /// </summary>
    static void* NewElement(sbyte* className)
    {
        ElementType type = FindElementType(Text(className));
        if (type == null)
        {
            throw new InvalidDataException("Unknown element " + Text(className) + ".");
        }
        return NewElement(type);
    }

    internal static ElementType FindElementType(string className)
    {
        // Action types are searched before condition types, so a class name present in both tables
        // resolves to the action type.
        foreach (ElementType[] table in new[] { ActionTypes, ConditionTypes })
        {
            foreach (ElementType type in table)
            {
                if (type.ClassName == className)
                {
                    return type;
                }
            }
        }
        return null;
    }

    /// <summary>
    /// Makes the wrapper of the table's entry at index, or, for index -1, of the entry whose
    /// native class name is className, and hands it a new native element. Past the end of the
    /// table, or for an unknown name, nothing is made.
    /// </summary>
    internal static TWrapper Query<TWrapper>(ElementType[] table, int index, sbyte* className, Form parent) where TWrapper : ManagedTriggerElement
    {
        if (index < 0)
        {
            string name = Text(className);
            // FindIndex gives -1 when no entry has the name, and the range check below turns that
            // into null.
            index = Array.FindIndex(table, type => type.ClassName == name);
        }
        if (index < 0 || index >= table.Length)
        {
            return null;
        }
        // The wrapper is constructed with the table index and the parent form, so every wrapper
        // type in a table needs a constructor taking those two arguments; the cast throws if the
        // wrapper is not a TWrapper.
        return (TWrapper)Activator.CreateInstance(table[index].Wrapper, index, parent);
    }

    /// <summary>
    /// These casts unbox the stored value, so the wrong getter, such as GetInt on a float field,
    /// throws InvalidCastException, and an unknown field name throws KeyNotFoundException.
    /// </summary>
    internal static int GetInt(void* element, string field) { return (int)ElementOf(element).Fields[field]; }
    internal static float GetFloat(void* element, string field) { return (float)ElementOf(element).Fields[field]; }
    internal static bool GetBool(void* element, string field) { return (bool)ElementOf(element).Fields[field]; }
    internal static sbyte* GetText(void* element, string field) { return ElementOf(element).HandOut(field, (string)ElementOf(element).Fields[field]); }
    /// <summary>
    /// Stores the value as given, so the field takes that value's type from then on; ReadElement
    /// and the getters use whatever type is stored.
    /// </summary>
    internal static void SetField(void* element, string field, object value) { ElementOf(element).Fields[field] = value; }
    /// <summary>
    /// Pointer arguments pick this overload, which stores the text as a managed string.
    /// </summary>
    internal static void SetField(void* element, string field, sbyte* value) { ElementOf(element).Fields[field] = Text(value); }

    static string Describe(void* element)
    {
        ElementData data = ElementOf(element);
        string description = data.Type.Description;
        foreach (KeyValuePair<string, object> field in data.Fields)
        {
            // Invariant culture keeps the text independent of the user's locale, so 1.5 is
            // rendered "1.5"; a null value becomes an empty string.
            string value = Convert.ToString(field.Value, CultureInfo.InvariantCulture);
            // Each <Key> in the template becomes {R, the value and }, with an empty value shown as
            // [empty]. With "Set <Name> to <Value>", Name "Gold" and Value 5 give "Set {RGold} to
            // {R5}".
            description = description.Replace("<" + field.Key + ">", "{R" + (value.Length == 0 ? "[empty]" : value) + "}");
        }
        return description;
    }

    static void WriteElement(void* element, IOStream* stream)
    {
        ElementData data = ElementOf(element);
        BinaryWriter writer = StreamOf(stream).Writer;
        // The class name goes first so IOStream_PeekClassName can read it before the element
        // exists and ReadElement can check it.
        writer.Write(data.Type.ClassName);
        writer.Write(data.Comment);
        if (data.Type.IsAction)
        {
            writer.Write(data.DelayTime);
        }
        else
        {
            writer.Write(data.Not);
            writer.Write(data.Resettable);
        }
        // Values are written as invariant-culture text, so true is saved as "True" and 0.5f as
        // "0.5"; ReadElement converts them back with the same culture.
        writer.Write(data.Fields.Count);
        foreach (KeyValuePair<string, object> field in data.Fields)
        {
            writer.Write(field.Key);
            writer.Write(Convert.ToString(field.Value, CultureInfo.InvariantCulture));
        }
    }

    /// <summary>
    /// The native class name that the element written next in the stream begins with; the stream
    /// stays where it was.
    /// </summary>
    public static sbyte* IOStream_PeekClassName(IOStream* stream)
    {
        StreamData data = StreamOf(stream);
        // The position is saved and restored around the read, so the next ReadElement starts at
        // the class name again.
        long position = data.Stream.Position;
        string className = data.Reader.ReadString();
        data.Stream.Position = position;
        return data.HandOut("ClassName", className);
    }

    /// <summary>
    /// Reads what WriteElement wrote into an element of the same type. A field that the type no
    /// longer has is passed over.
    /// </summary>
    static void ReadElement(void* element, IOStream* stream)
    {
        ElementData data = ElementOf(element);
        BinaryReader reader = StreamOf(stream).Reader;
        // A class name other than the element's own type throws InvalidDataException, so the
        // element must have been created from the name just peeked.
        if (reader.ReadString() != data.Type.ClassName)
        {
            throw new InvalidDataException("The element is not a " + data.Type.ClassName + ".");
        }
        data.Comment = reader.ReadString();
        if (data.Type.IsAction)
        {
            data.DelayTime = reader.ReadSingle();
        }
        else
        {
            data.Not = reader.ReadBoolean();
            data.Resettable = reader.ReadBoolean();
        }
        // Fields missing from the stream keep their defaults, and names the type lacks are read
        // and dropped.
        for (int count = reader.ReadInt32(); count > 0; count--)
        {
            string name = reader.ReadString();
            string value = reader.ReadString();
            object old;
            if (data.Fields.TryGetValue(name, out old))
            {
                // Each value is converted to the type of the value already stored, so "7" becomes
                // an int for an int field. Text that doesn't parse throws FormatException, and
                // out-of-range numbers throw OverflowException.
                data.Fields[name] = Convert.ChangeType(value, old.GetType(), CultureInfo.InvariantCulture);
            }
        }
    }

    #region Actions
    public static TriggerAction* TriggerAction_Create(sbyte* className) { return (TriggerAction*)NewElement(className); }
    public static sbyte* TriggerAction_GetClassName(TriggerAction* action) { return ElementOf(action).HandOut("ClassName", ElementOf(action).Type.ClassName); }
    /// <summary>
    /// The description is rebuilt by Describe from the current field values on every call.
    /// </summary>
    public static sbyte* TriggerAction_GetDescription(TriggerAction* action) { return ElementOf(action).HandOut("Description", Describe(action)); }
    public static void TriggerAction_SetParentTrigger(TriggerAction* action, Trigger* trigger) { ElementOf(action).ParentTrigger = trigger; }
    public static void TriggerAction_Destroy(TriggerAction* action) { Free(action); }
    public static void TriggerAction_SelfDestruct(TriggerAction* action) { RemoveFromParent(action); }
    /// <summary>
    /// MoveUp and MoveDown differ only in the step they pass to Move, -1 or +1; conditions below do
    /// the same.
    /// </summary>
    public static void TriggerAction_MoveUp(TriggerAction* action) { Move(action, -1); }
    public static void TriggerAction_MoveDown(TriggerAction* action) { Move(action, 1); }
    public static void TriggerAction_Serialize(TriggerAction* action, IOStream* stream) { WriteElement(action, stream); }
    public static void TriggerAction_Deserialize(TriggerAction* action, IOStream* stream) { ReadElement(action, stream); }
    public static sbyte* TriggerAction_GetComment(TriggerAction* action) { return ElementOf(action).HandOut("Comment", ElementOf(action).Comment); }
    public static void TriggerAction_SetComment(TriggerAction* action, sbyte* comment) { ElementOf(action).Comment = Text(comment); }
    public static float TriggerAction_GetDelayTime(TriggerAction* action) { return ElementOf(action).DelayTime; }
    public static void TriggerAction_SetDelayTime(TriggerAction* action, float time) { ElementOf(action).DelayTime = time; }
    #endregion

    #region Conditions
    /// <summary>
    /// Conditions share the element helpers with actions; only their Not and Resettable accessors
    /// replace the action's DelayTime accessors.
    /// </summary>
    public static TriggerCondition* TriggerCondition_Create(sbyte* className) { return (TriggerCondition*)NewElement(className); }
    public static sbyte* TriggerCondition_GetClassName(TriggerCondition* condition) { return ElementOf(condition).HandOut("ClassName", ElementOf(condition).Type.ClassName); }
    public static sbyte* TriggerCondition_GetDescription(TriggerCondition* condition) { return ElementOf(condition).HandOut("Description", Describe(condition)); }
    public static void TriggerCondition_SetParentTrigger(TriggerCondition* condition, Trigger* trigger) { ElementOf(condition).ParentTrigger = trigger; }
    public static void TriggerCondition_Destroy(TriggerCondition* condition) { Free(condition); }
    public static void TriggerCondition_SelfDestruct(TriggerCondition* condition) { RemoveFromParent(condition); }
    public static void TriggerCondition_MoveUp(TriggerCondition* condition) { Move(condition, -1); }
    public static void TriggerCondition_MoveDown(TriggerCondition* condition) { Move(condition, 1); }
    public static void TriggerCondition_Serialize(TriggerCondition* condition, IOStream* stream) { WriteElement(condition, stream); }
    public static void TriggerCondition_Deserialize(TriggerCondition* condition, IOStream* stream) { ReadElement(condition, stream); }
    public static sbyte* TriggerCondition_GetComment(TriggerCondition* condition) { return ElementOf(condition).HandOut("Comment", ElementOf(condition).Comment); }
    public static void TriggerCondition_SetComment(TriggerCondition* condition, sbyte* comment) { ElementOf(condition).Comment = Text(comment); }
    public static bool TriggerCondition_GetNot(TriggerCondition* condition) { return ElementOf(condition).Not; }
    public static void TriggerCondition_SetNot(TriggerCondition* condition, bool value) { ElementOf(condition).Not = value; }
    public static bool TriggerCondition_GetResettable(TriggerCondition* condition) { return ElementOf(condition).Resettable; }
    public static void TriggerCondition_SetResettable(TriggerCondition* condition, bool value) { ElementOf(condition).Resettable = value; }
    #endregion

    /// <summary>
    /// The accessors take the struct's own address and look the element up by it, so they work only
    /// through a pointer to a block made by NewElement. A copy of the struct has another address,
    /// which does not name that element.
    /// </summary>
    public struct Condition_CounterState
    {
        public sbyte* getName() { fixed (Condition_CounterState* self = &this) return GetText(self, "Name"); }
        public void setName(sbyte* name) { fixed (Condition_CounterState* self = &this) SetField(self, "Name", name); }
        public int getMode() { fixed (Condition_CounterState* self = &this) return GetInt(self, "Mode"); }
        public void setMode(int mode) { fixed (Condition_CounterState* self = &this) SetField(self, "Mode", mode); }
        public int getValue() { fixed (Condition_CounterState* self = &this) return GetInt(self, "Value"); }
        public void setValue(int value) { fixed (Condition_CounterState* self = &this) SetField(self, "Value", value); }
    }

    public struct Condition_MonsterState
    {
        /// <summary>
        /// The stored field is named CharacterDatabaseRecord, so the element type behind this
        /// struct must declare a field of that name.
        /// </summary>
        public sbyte* getMonsterDatabaseRecord() { fixed (Condition_MonsterState* self = &this) return GetText(self, "CharacterDatabaseRecord"); }
        public void setMonsterDatabaseRecord(sbyte* record) { fixed (Condition_MonsterState* self = &this) SetField(self, "CharacterDatabaseRecord", record); }
        public int getType() { fixed (Condition_MonsterState* self = &this) return GetInt(self, "Type"); }
        public void setType(int type) { fixed (Condition_MonsterState* self = &this) SetField(self, "Type", type); }
        public int getMode() { fixed (Condition_MonsterState* self = &this) return GetInt(self, "Mode"); }
        public void setMode(int mode) { fixed (Condition_MonsterState* self = &this) SetField(self, "Mode", mode); }
        public int getValue() { fixed (Condition_MonsterState* self = &this) return GetInt(self, "Value"); }
        public void setValue(int value) { fixed (Condition_MonsterState* self = &this) SetField(self, "Value", value); }
    }
}
