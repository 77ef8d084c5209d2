/*
 * Edits a native attribute-point reward action: three point counts by tier, the reward-interface
 * fields (region number, location tag, title tag), and a delay. The tier counts go through
 * Action_GiveAttributePoints functions on the action pointer. The reward-interface fields are
 * reached by adding a byte offset to that pointer and calling the Action_GiveMoney accessors,
 * which take an ActionRewardInterface rather than a specific action type. SetBaseAction must
 * supply the pointer before any of this is used.
 */
namespace QuestEditor;

public unsafe class ActionProperties_GiveAttributePoints : ManagedActionProperties
{
    public ActionProperties_GiveAttributePoints(int selectionIndex, System.Windows.Forms.Form parent) : base(selectionIndex, parent)
    {
    }

    /// <summary>
    /// Native attribute-point action; null until SetBaseAction assigns it.
    /// </summary>
    private GAME.Action_GiveAttributePoints* action;
    public override GAME.TriggerAction* GetBaseAction()
    {
        return (GAME.TriggerAction*)this.action;
    }

    public override void SetBaseAction(GAME.TriggerAction* newAction)
    {
        Module.deleteAction((GAME.TriggerAction*)this.action);
        this.action = (GAME.Action_GiveAttributePoints*)newAction;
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
    /// The pointer is converted to nint before the offset is added, so the sum counts bytes: a base
    /// of B becomes B + offset, not B + offset × sizeof(Action_GiveAttributePoints). The getter
    /// adds GAME.RewardInterfaceOffset and the setter adds 60, and each result is cast to
    /// ActionRewardInterface.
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

    /// <summary>
    /// Uses the same offset arithmetic as RegionNumber. The string is rebuilt as a managed string
    /// on read and converted with Module.ConvertString on write.
    /// </summary>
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
    /// The tier counts belong to this action type itself, so they use the plain action pointer with
    /// no offset. Values go to native code as given, and nothing here rejects zero or negative
    /// counts.
    /// </summary>
    public int AttributePointsNormal
    {
        get
        {
            return Module.Action_GiveAttributePoints_getAttributePointsNormal(this.action);
        }
        set
        {
            Module.Action_GiveAttributePoints_setAttributePointsNormal(this.action, value);
        }
    }

    public int AttributePointsEpic
    {
        get
        {
            return Module.Action_GiveAttributePoints_getAttributePointsEpic(this.action);
        }
        set
        {
            Module.Action_GiveAttributePoints_setAttributePointsEpic(this.action, value);
        }
    }

    public int AttributePointsLegendary
    {
        get
        {
            return Module.Action_GiveAttributePoints_getAttributePointsLegendary(this.action);
        }
        set
        {
            Module.Action_GiveAttributePoints_setAttributePointsLegendary(this.action, value);
        }
    }

    /// <summary>
    /// Writes the whole action, reward-interface fields included, through the shared
    /// action_serialize.
    /// </summary>
    public override void Serialize(GAME.IOStream* stream)
    {
        Module.action_serialize((GAME.TriggerAction*)this.action, stream);
    }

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
