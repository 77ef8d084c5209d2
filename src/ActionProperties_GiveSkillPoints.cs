/*
 * Edits a native skill-point reward action: the skill, one point count per tier, the
 * reward-interface fields, and a delay. The skill and the counts go through Action_GiveSkillPoints
 * functions on the action pointer. The region number and the location and title tags go through
 * the Action_GiveMoney accessors on an ActionRewardInterface taken at a byte offset from that
 * pointer. SetBaseAction must provide the action first and deletes any previous one.
 */
namespace QuestEditor;

public unsafe class ActionProperties_GiveSkillPoints : ManagedActionProperties
{
    public ActionProperties_GiveSkillPoints(int selectionIndex, System.Windows.Forms.Form parent) : base(selectionIndex, parent)
    {
    }

    /// <summary>
    /// Native skill-point action, cast to TriggerAction* for the shared list, comment, delay and
    /// serialization calls.
    /// </summary>
    private GAME.Action_GiveSkillPoints* action;
    public override GAME.TriggerAction* GetBaseAction()
    {
        return (GAME.TriggerAction*)this.action;
    }

    public override void SetBaseAction(GAME.TriggerAction* newAction)
    {
        Module.deleteAction((GAME.TriggerAction*)this.action);
        this.action = (GAME.Action_GiveSkillPoints*)newAction;
    }

    public override void RemoveFromParent()
    {
        Module.action_removeFromParent((GAME.TriggerAction*)this.action);
    }

    public override void MoveUpInParent()
    {
        Module.action_moveUpInParent((GAME.TriggerAction*)this.action);
    }

    public override void MoveDownInParent()
    {
        Module.action_moveDownInParent((GAME.TriggerAction*)this.action);
    }

    /// <summary>
    /// Byte-offset addressing: the pointer becomes nint, and the offset is added unscaled before
    /// the cast to ActionRewardInterface. The getter uses GAME.RewardInterfaceOffset and the setter
    /// uses 60.
    /// </summary>
    public int RegionNumber
    {
        get
        {
            return Module.Action_GiveMoney_getRegionNumber((GAME.ActionRewardInterface*)((nint)this.action + GAME.RewardInterfaceOffset));
        }
        set
        {
            Module.Action_GiveMoney_setRegionNumber((GAME.ActionRewardInterface*)((nint)this.action + 60), value);
        }
    }

    public string LocationTag
    {
        get
        {
            return new string(Module.Action_GiveMoney_getLocationTag((GAME.ActionRewardInterface*)((nint)this.action + GAME.RewardInterfaceOffset)));
        }
        set
        {
            Module.Action_GiveMoney_setLocationTag((GAME.ActionRewardInterface*)((nint)this.action + 60), Module.ConvertString(value));
        }
    }

    /// <summary>
    /// Uses the same reward-interface path as RegionNumber, with string conversion on both
    /// directions.
    /// </summary>
    public string TitleTag
    {
        get
        {
            return new string(Module.Action_GiveMoney_getTitleTag((GAME.ActionRewardInterface*)((nint)this.action + GAME.RewardInterfaceOffset)));
        }
        set
        {
            Module.Action_GiveMoney_setTitleTag((GAME.ActionRewardInterface*)((nint)this.action + 60), Module.ConvertString(value));
        }
    }

    /// <summary>
    /// The skill name is chosen in the grid through AssetChooserCopy and stored with the
    /// Action_GiveSkillPoints setter after Module.ConvertString.
    /// </summary>
    [System.ComponentModel.Editor(typeof(AssetChooserCopy), typeof(System.Drawing.Design.UITypeEditor))]
    [System.ComponentModel.Editor(typeof(AssetChooserCopy), typeof(System.Drawing.Design.UITypeEditor))]
    public string Skill
    {
        get
        {
            return new string(Module.Action_GiveSkillPoints_getSkill(this.action));
        }
        set
        {
            Module.Action_GiveSkillPoints_setSkill(this.action, Module.ConvertString(value));
        }
    }

    /// <summary>
    /// Point counts use the action pointer directly and are passed on unchanged; zero or negative
    /// values reach native code as they are.
    /// </summary>
    public int SkillPointsNormal
    {
        get
        {
            return Module.Action_GiveSkillPoints_getSkillPointsNormal(this.action);
        }
        set
        {
            Module.Action_GiveSkillPoints_setSkillPointsNormal(this.action, value);
        }
    }

    public int SkillPointsEpic
    {
        get
        {
            return Module.Action_GiveSkillPoints_getSkillPointsEpic(this.action);
        }
        set
        {
            Module.Action_GiveSkillPoints_setSkillPointsEpic(this.action, value);
        }
    }

    public int SkillPointsLegendary
    {
        get
        {
            return Module.Action_GiveSkillPoints_getSkillPointsLegendary(this.action);
        }
        set
        {
            Module.Action_GiveSkillPoints_setSkillPointsLegendary(this.action, value);
        }
    }

    public override void Serialize(GAME.IOStream* stream)
    {
        Module.action_serialize((GAME.TriggerAction*)this.action, stream);
    }

    /// <summary>
    /// The comment text is stored on the TriggerAction base through action_setComments, after
    /// Module.ConvertString. GetComments below reads it back as a new managed string.
    /// </summary>
    public override void SetComments(string comments)
    {
        Module.action_setComments((GAME.TriggerAction*)this.action, Module.ConvertString(comments));
    }

    public override string GetComments()
    {
        return new string(Module.action_getComments((GAME.TriggerAction*)this.action));
    }

    public float DelayTime
    {
        get
        {
            return Module.action_getDelayTime((GAME.TriggerAction*)this.action);
        }
        set
        {
            Module.action_setDelayTime((GAME.TriggerAction*)this.action, value);
        }
    }
}
