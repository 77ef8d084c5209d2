/*
 * Exposes quests of the native model to callers that hold only raw pointers. CreateQuest allocates
 * the quest's data and returns its address, and every other method passes that address to QuestOf
 * to reach the same data. Steps hold triggers, and triggers hold conditions then actions. Token
 * counting, token clearing and both serialization directions walk this tree in that order.
 * SerializeQuest writes a tagged binary layout that DeserializeQuest reads back in exactly the
 * same sequence, handing each condition and action to the element functions of GAME.
 */
using System;
using System.Collections.Generic;
using System.IO;
using static GAME;

namespace QuestEditor
{
    /// <summary>
    /// The reward tiers of a quest, as the quest's reward lists index them.
    /// </summary>
    public enum ItemQuality
    {
        /// <summary>
        /// These values are the quality indices that the reward getters and setters take and that
        /// the serialization loops walk from 0 to 2.
        /// </summary>
        Normal = 0,
        Epic = 1,
        Legendary = 2
    }
}

/// <summary>
/// The quest of the native model: its fields, its steps, its token uses and its file.
/// </summary>
internal static unsafe class CLIInterface
{
    public static sbyte* ConvertString(string text) => GAME.ConvertString(text);

    public static Quest* CreateQuest() { return (Quest*)Allocate(new QuestData()); }

    public static sbyte* GetQuestName(Quest* quest) { return QuestOf(quest).HandOut("Name", QuestOf(quest).Name); }
    public static void SetQuestName(Quest* quest, sbyte* name) { QuestOf(quest).Name = Text(name); }
    /// <summary>
    /// The HandOut key carries the tier, so each tier gets its own key; quality 2, for example,
    /// uses "Item2".
    /// </summary>
    public static sbyte* GetItemName(Quest* quest, int quality) { return QuestOf(quest).HandOut("Item" + quality, QuestOf(quest).ItemTags[quality]); }
    public static void SetItemReward(Quest* quest, int quality, sbyte* item) { QuestOf(quest).ItemTags[quality] = Text(item); }
    public static int GetGoldReward(Quest* quest, int quality) { return QuestOf(quest).Gold[quality]; }
    public static void SetGoldReward(Quest* quest, int quality, int gold) { QuestOf(quest).Gold[quality] = gold; }
    public static int GetXPReward(Quest* quest, int quality) { return QuestOf(quest).Experience[quality]; }
    public static void SetXPReward(Quest* quest, int quality, int experience) { QuestOf(quest).Experience[quality] = experience; }
    public static int GetSkillReward(Quest* quest) { return QuestOf(quest).SkillPoints; }
    public static void SetSkillReward(Quest* quest, int points) { QuestOf(quest).SkillPoints = points; }
    public static int GetAttributeReward(Quest* quest) { return QuestOf(quest).AttributePoints; }
    public static void SetAttributeReward(Quest* quest, int points) { QuestOf(quest).AttributePoints = points; }

    public static int GetNumQuestSteps(Quest* quest) { return QuestOf(quest).Steps.Count; }
    public static QuestStep* GetQuestStep(Quest* quest, int index)
    {
        // An index outside the list gives null instead of throwing; with three steps, index 3 and
        // index -1 both return null.
        return index >= 0 && index < QuestOf(quest).Steps.Count ? (QuestStep*)QuestOf(quest).Steps[index] : null;
    }
    /// <summary>
    /// The new step is appended, so it is always last; DeserializeQuest relies on this to rebuild
    /// steps in stream order.
    /// </summary>
    public static QuestStep* AddNewQuestStep(Quest* quest) { return (QuestStep*)Append(QuestOf(quest).Steps, Allocate(new QuestStepData())); }

    /// <summary>
    /// Calls use for the address of every condition and action of the quest whose type has a
    /// Token field.
    /// </summary>
    static void ForEachTokenElement(Quest* quest, Action<IntPtr> use)
    {
        // Visits steps in list order, then each step's triggers, then for each trigger its
        // conditions before its actions.
        foreach (IntPtr step in QuestOf(quest).Steps)
        {
            foreach (IntPtr trigger in StepOf((QuestStep*)step).Triggers)
            {
                TriggerData data = TriggerOf((Trigger*)trigger);
                foreach (List<IntPtr> elements in new[] { data.Conditions, data.Actions })
                {
                    foreach (IntPtr element in elements)
                    {
                        // This key check is what lets callers read Fields["Token"] directly
                        // without a missing-key error.
                        if (ElementOf((void*)element).Fields.ContainsKey("Token"))
                        {
                            use(element);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Counts rather than tests: the result is the number of conditions and actions whose Token
    /// equals the name, compared ordinally and case-sensitively. A token named by two conditions
    /// and one action gives 3, and an unused one gives 0.
    /// </summary>
    public static int DoesQuestContainToken(Quest* quest, sbyte* token)
    {
        int uses = 0;
        string name = Text(token);
        ForEachTokenElement(quest, element => uses += (string)ElementOf((void*)element).Fields["Token"] == name ? 1 : 0);
        return uses;
    }

    /// <summary>
    /// Clears the Token field of every condition and action that names the token.
    /// </summary>
    public static void RemoveAllTriggerTokenReferences(Quest* quest, sbyte* token)
    {
        string name = Text(token);
        ForEachTokenElement(quest, element =>
        {
            if ((string)ElementOf((void*)element).Fields["Token"] == name)
            {
                // The field is emptied, not removed, so the element keeps its Token field and is
                // still visited later; a following count for the same name gives 0.
                ElementOf((void*)element).Fields["Token"] = "";
            }
        });
    }

    /// <summary>
    /// Written first by SerializeQuest; DeserializeQuest compares the first string it reads against
    /// it to reject streams of another kind.
    /// </summary>
    const string FileTag = "QST1";

    /// <summary>
    /// Writes the quest: its fields, then its steps, each with its triggers, each trigger with its
    /// conditions then its actions.
    /// </summary>
    public static void SerializeQuest(Quest* quest, IOStream* stream)
    {
        QuestData data = QuestOf(quest);
        BinaryWriter writer = StreamOf(stream).Writer;
        writer.Write(FileTag);
        writer.Write(data.Name);
        // Each tier writes item, gold and experience together before the next tier, so the kinds
        // are interleaved rather than grouped; DeserializeQuest reads them in this same order.
        for (int quality = 0; quality < 3; quality++)
        {
            writer.Write(data.ItemTags[quality]);
            writer.Write(data.Gold[quality]);
            writer.Write(data.Experience[quality]);
        }
        writer.Write(data.SkillPoints);
        writer.Write(data.AttributePoints);
        // Each list is preceded by its count so the reader knows how many entries follow; any
        // change to the order of writes here needs the same change in DeserializeQuest.
        writer.Write(data.Steps.Count);
        foreach (IntPtr stepAddress in data.Steps)
        {
            QuestStepData step = StepOf((QuestStep*)stepAddress);
            writer.Write(step.Name);
            writer.Write(step.Description);
            writer.Write(step.Comment);
            writer.Write(step.Triggers.Count);
            foreach (IntPtr triggerAddress in step.Triggers)
            {
                TriggerData trigger = TriggerOf((Trigger*)triggerAddress);
                writer.Write(trigger.Name);
                writer.Write(trigger.Active);
                writer.Write(trigger.Ratchet);
                writer.Write(trigger.Comment);
                writer.Write(trigger.Conditions.Count);
                foreach (IntPtr condition in trigger.Conditions)
                {
                    // Each element writes its own class name first, and DeserializeQuest peeks at
                    // it to choose the type to create.
                    TriggerCondition_Serialize((TriggerCondition*)condition, stream);
                }
                writer.Write(trigger.Actions.Count);
                foreach (IntPtr action in trigger.Actions)
                {
                    TriggerAction_Serialize((TriggerAction*)action, stream);
                }
            }
        }
    }

    /// <summary>
    /// Reads a quest that SerializeQuest wrote; null when the stream holds no such quest.
    /// </summary>
    public static Quest* DeserializeQuest(IOStream* stream)
    {
        BinaryReader reader = StreamOf(stream).Reader;
        try
        {
            // A stream with a different first string yields null before anything is allocated.
            if (reader.ReadString() != FileTag)
            {
                return null;
            }
            Quest* quest = CreateQuest();
            QuestData data = QuestOf(quest);
            data.Name = reader.ReadString();
            for (int quality = 0; quality < 3; quality++)
            {
                data.ItemTags[quality] = reader.ReadString();
                data.Gold[quality] = reader.ReadInt32();
                data.Experience[quality] = reader.ReadInt32();
            }
            data.SkillPoints = reader.ReadInt32();
            data.AttributePoints = reader.ReadInt32();
            for (int steps = reader.ReadInt32(); steps > 0; steps--)
            {
                // The new step, and below each new trigger, is attached to its parent before its
                // fields are read, so the order in the rebuilt quest matches the order in the
                // stream.
                QuestStep* stepAddress = AddNewQuestStep(quest);
                QuestStepData step = StepOf(stepAddress);
                step.Name = reader.ReadString();
                step.Description = reader.ReadString();
                step.Comment = reader.ReadString();
                for (int triggers = reader.ReadInt32(); triggers > 0; triggers--)
                {
                    Trigger* triggerAddress = QuestStep_AddTrigger(stepAddress);
                    TriggerData trigger = TriggerOf(triggerAddress);
                    trigger.Name = reader.ReadString();
                    trigger.Active = reader.ReadBoolean();
                    trigger.Ratchet = reader.ReadBoolean();
                    trigger.Comment = reader.ReadString();
                    for (int conditions = reader.ReadInt32(); conditions > 0; conditions--)
                    {
                        // The class name is peeked without advancing because the Deserialize call
                        // reads it again and checks it against the created element's type. An
                        // unknown name makes the Create call throw InvalidDataException.
                        TriggerCondition* condition = TriggerCondition_Create(IOStream_PeekClassName(stream));
                        TriggerCondition_Deserialize(condition, stream);
                        Trigger_AddCondition(triggerAddress, condition);
                        TriggerCondition_SetParentTrigger(condition, triggerAddress);
                    }
                    for (int actions = reader.ReadInt32(); actions > 0; actions--)
                    {
                        TriggerAction* action = TriggerAction_Create(IOStream_PeekClassName(stream));
                        TriggerAction_Deserialize(action, stream);
                        Trigger_AddAction(triggerAddress, action);
                        TriggerAction_SetParentTrigger(action, triggerAddress);
                    }
                }
            }
            return quest;
        }
        catch (Exception e) when (e is IOException || e is InvalidDataException || e is FormatException || e is OverflowException)
        {
            // Truncated data ends a read with EndOfStreamException, which is an IOException, and
            // unknown or mismatched elements throw InvalidDataException. Field conversion can
            // throw FormatException or OverflowException. Each of these gives null instead of a
            // quest.
            return null;
        }
    }
}
