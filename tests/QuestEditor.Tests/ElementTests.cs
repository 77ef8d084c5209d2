/*
 * xUnit tests over the native condition and action wrappers. Each test starts from a fresh quest
 * file with one step and one trigger, spawns elements by their index in the element table, then
 * sets and reads back their properties. It also checks the description markup that
 * TreeNodeFontFlexible later renders. Indexes are found by spawning 0, 1, 2 and so on until the
 * wanted wrapper type appears, so the tests do not depend on table order. The picker tests check
 * the table's size and spawning by class name.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using QuestEditor;
using Xunit;

// Conditions and actions: added through a trigger as the quest file does, edited through their
// wrappers' properties, and the rules of the element table behind the pickers.
public unsafe class ElementTests
{
    static ManagedTrigger NewTrigger()
    {
        // The trigger is made the way the editor adds one: through a new quest step of a quest
        // file built with null.
        ManagedQuestFile quest = new ManagedQuestFile(null);
        return quest.AddNewQuestStep().AddNewTrigger();
    }

    static string[] PickerLabels(Form picker, string listName)
    {
        // Each picker fills its list box in its private Load handler, which is invoked by name
        // with a null sender and null args.
        picker.GetType().GetMethod(picker.GetType().Name + "_Load", BindingFlags.NonPublic | BindingFlags.Instance)
            .Invoke(picker, new object[] { null, null });
        ListBox list = (ListBox)picker.GetType().GetField(listName).GetValue(picker);
        return list.Items.Cast<string>().ToArray();
    }

    /// <summary>
    /// The loop has no upper bound, so T must be a wrapper type that the table contains.
    /// </summary>
    static int IndexOf<T>(Func<int, object> spawn)
    {
        for (int i = 0; ; i++)
        {
            if (spawn(i) is T)
            {
                return i;
            }
        }
    }

    static int ActionIndex<T>() { return IndexOf<T>(i => ManagedActionProperties.Spawn(i, null)); }
    static int ConditionIndex<T>() { return IndexOf<T>(i => ManagedConditionProperties.Spawn(i, null)); }

    [Fact]
    public void ConditionAddedToTriggerIsEditedAndDescribed()
    {
        ManagedTrigger trigger = NewTrigger();
        TreeNode conditions = new TreeNode("Conditions") { Tag = "Conditions" };
        // The conditions node receives the new condition's tree node, as the Single assertion
        // below checks.
        var condition = (ConditionProperties_KillCreatureHerd)trigger.SpawnCondition(conditions, ConditionIndex<ConditionProperties_KillCreatureHerd>());

        condition.CreatureDatabaseRecord = "records/wolf.dbr";
        condition.Number = 12;
        condition.IsQuestCritical = true;
        condition.Not = true;
        condition.Resettable = true;

        Assert.Same(condition, trigger.GetCondition(0));
        Assert.Equal(1, trigger.GetConditionCount());
        Assert.Equal("Kill {R12} of {Rrecords/wolf.dbr}", new string(condition.GetDescription()));
        Assert.Equal(new object[] { "records/wolf.dbr", 12, true, true, true },
            new object[] { condition.CreatureDatabaseRecord, condition.Number, condition.IsQuestCritical, condition.Not, condition.Resettable });
        Assert.Single(conditions.Nodes);
        // A freshly spawned condition with no record shows the missing value as [empty] in its
        // description.
        Assert.Contains("[empty]", new string(((ConditionProperties_KillCreatureHerd)ManagedConditionProperties.Spawn(ConditionIndex<ConditionProperties_KillCreatureHerd>(), null)).GetDescription()));
    }

    [Fact]
    public unsafe void ConditionPickerListsEveryTypeAndSpawnStopsPastTheEnd()
    {
        string[] labels = PickerLabels(new NewConditionForm(), "conditionListBox");

        // 17 condition types: index 17 is one past the end and spawns null.
        Assert.Equal(17, labels.Length);
        Assert.Contains("Owns trigger token X", labels);
        Assert.Null(ManagedConditionProperties.Spawn(17, null));
        // Spawn also takes a class name converted by GAME.ConvertString. A known name gives its
        // wrapper and an unknown name gives null.
        Assert.IsType<ConditionProperties_GotToken>(ManagedConditionProperties.Spawn(GAME.ConvertString("Condition_GotToken"), null));
        Assert.Null(ManagedConditionProperties.Spawn(GAME.ConvertString("Condition_Unknown"), null));
    }

    [Fact]
    public void CounterAndMonsterStateMapTheirModesBothWays()
    {
        ManagedTrigger trigger = NewTrigger();
        var counter = (ConditionProperties_CounterState)trigger.SpawnCondition(null, ConditionIndex<ConditionProperties_CounterState>());
        var monster = (ConditionProperties_MonsterState)trigger.SpawnCondition(null, ConditionIndex<ConditionProperties_MonsterState>());

        // Every comparison mode round-trips through both wrappers.
        foreach (string mode in new[] { "!=", ">", ">=", "<", "<=", "==" })
        {
            counter.Mode = mode;
            monster.Mode = mode;
            Assert.Equal(mode, counter.Mode);
            Assert.Equal(mode, monster.Mode);
        }
        // Unrecognised strings fall back to a default: "==" for the counter mode and "Health" for
        // the monster state type.
        counter.Mode = "unknown";
        Assert.Equal("==", counter.Mode);
        monster.Type = "Energy";
        Assert.Equal("Energy", monster.Type);
        monster.Type = "anything";
        Assert.Equal("Health", monster.Type);
        counter.Name = "wolves";
        counter.Value = 3;
        // The description shows the mode as its stored number, 0 here for "==", not as the
        // operator.
        Assert.Equal("Counter {Rwolves} by mode {R0} with {R3}", new string(counter.GetDescription()));
    }

    [Fact]
    public void ActionAddedToTriggerIsEditedAndDescribed()
    {
        ManagedTrigger trigger = NewTrigger();
        TreeNode actions = new TreeNode("Actions") { Tag = "Actions" };
        var money = (ActionProperties_GiveMoney)trigger.SpawnAction(actions, ActionIndex<ActionProperties_GiveMoney>());

        money.MoneyNormal = 10;
        money.MoneyEpic = 20;
        money.MoneyLegendary = 30;
        money.DelayTime = 1.5f;
        money.SetComments("reward");

        Assert.Same(money, trigger.GetAction(0));
        Assert.Equal("Give {R10} / {R20} / {R30} gold", new string(money.GetDescription()));
        Assert.Equal(1.5f, money.DelayTime);
        Assert.Equal("reward", money.GetComments());
        Assert.Single(actions.Nodes);
    }

    [Fact]
    public unsafe void ActionPickerListsAllTypesAndSpawnsByClassName()
    {
        string[] labels = PickerLabels(new NewActionForm(), "actionListBox");

        // 54 action types, at indexes 0 to 53, so 54 spawns null.
        Assert.Equal(54, labels.Length);
        Assert.Contains("Give N / N / N gold", labels);
        Assert.Null(ManagedActionProperties.Spawn(54, null));
        Assert.IsType<ActionProperties_ResetTrigger>(ManagedActionProperties.Spawn(GAME.ConvertString("Action_ResetTrigger"), null));
    }

    [Fact]
    public void RewardFieldsAtByte60AndFieldsStayWithTheirAction()
    {
        ManagedTrigger trigger = NewTrigger();
        var first = (ActionProperties_GiveExp)trigger.SpawnAction(null, ActionIndex<ActionProperties_GiveExp>());
        var second = (ActionProperties_GiveExp)trigger.SpawnAction(null, ActionIndex<ActionProperties_GiveExp>());
        var item = (ActionProperties_GiveItem)trigger.SpawnAction(null, ActionIndex<ActionProperties_GiveItem>());

        // Two actions of one type and one of another keep separate values. Unset fields read as
        // defaults: "" for tags and 0 for numbers and delay.
        first.RegionNumber = 4;
        first.TitleTag = "tagTitle";
        first.ExperienceNormal = 100;
        second.RegionNumber = 7;
        second.ExperienceNormal = 200;
        item.LocationTag = "tagCave";
        first.DelayTime = 2f;

        Assert.Equal(new object[] { 4, "tagTitle", "", 100, 2f }, new object[] { first.RegionNumber, first.TitleTag, first.LocationTag, first.ExperienceNormal, first.DelayTime });
        Assert.Equal(new object[] { 7, "", 200, 0f }, new object[] { second.RegionNumber, second.TitleTag, second.ExperienceNormal, second.DelayTime });
        Assert.Equal(new object[] { "tagCave", 0 }, new object[] { item.LocationTag, item.RegionNumber });
    }

    [Fact]
    public void SecondPartActionsConvertTheirValues()
    {
        ManagedTrigger trigger = NewTrigger();
        var counter = (ActionProperties_CounterUpdate)trigger.SpawnAction(null, ActionIndex<ActionProperties_CounterUpdate>());
        var skills = (ActionProperties_MonsterSkills)trigger.SpawnAction(null, ActionIndex<ActionProperties_MonsterSkills>());
        var marker = (ActionProperties_UpdateMapMarker)trigger.SpawnAction(null, ActionIndex<ActionProperties_UpdateMapMarker>());

        // Counter modes other than "+" and "-" read back as "=". Monster skills read "On" for
        // anything but "Off".
        counter.Mode = "-";
        Assert.Equal("-", counter.Mode);
        counter.Mode = "+";
        Assert.Equal("+", counter.Mode);
        counter.Mode = "plus";
        Assert.Equal("=", counter.Mode);
        skills.Mode = "anything";
        Assert.Equal("On", skills.Mode);
        skills.Mode = "Off";
        Assert.Equal("Off", skills.Mode);
        marker.DoCompleteBulletPoint = true;
        marker.DescriptionTag = "tagMarker";
        Assert.True(marker.DoCompleteBulletPoint);
        // DoCompleteBulletPoint does not appear in the description, which names only the
        // description tag.
        Assert.Equal("Update map marker {RtagMarker}", new string(marker.GetDescription()));
    }

    [Fact]
    public void ElementsMoveAndLeaveTheirTrigger()
    {
        ManagedTrigger trigger = NewTrigger();
        var first = trigger.SpawnAction(null, 0);
        var second = trigger.SpawnAction(null, 1);

        // Moving the first action up, or moving the last action down, leaves the order unchanged.
        first.MoveUpInParent();
        Assert.Equal(new[] { "First", "Second" }, Order(trigger, first, second));
        first.MoveDownInParent();
        Assert.Equal(new[] { "Second", "First" }, Order(trigger, first, second));
        first.MoveDownInParent();
        Assert.Equal(new[] { "Second", "First" }, Order(trigger, first, second));
        // RemoveFromParent takes the element out of its trigger's count, for actions and
        // conditions alike.
        second.RemoveFromParent();
        Assert.Equal(1, trigger.GetActionCount());
        ManagedConditionProperties counter = trigger.SpawnCondition(null, ConditionIndex<ConditionProperties_CounterState>());
        counter.RemoveFromParent();
        Assert.Equal(0, trigger.GetConditionCount());
    }

    static unsafe string[] Order(ManagedTrigger trigger, ManagedActionProperties first, ManagedActionProperties second)
    {
        // The order is read from the native trigger by comparing base action pointers, not from
        // the wrappers.
        return Enumerable.Range(0, trigger.GetActionCount())
            .Select(i => GAME.Trigger_GetAction(trigger._GetBaseTrigger(), i) == first.GetBaseAction() ? "First" : "Second").ToArray();
    }
}
