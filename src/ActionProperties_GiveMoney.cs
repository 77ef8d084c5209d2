/*
 * Edits a native money-reward action: an amount per tier, the reward-interface fields, and a
 * delay. The amounts use Action_GiveMoney functions directly on the action pointer. The region and
 * tag properties use Action_GiveMoney accessors on an ActionRewardInterface found at a byte offset
 * from that pointer. Those accessors are the same ones the item, attribute-point and skill-point
 * wrappers call.
 */
namespace QuestEditor;

public unsafe class ActionProperties_GiveMoney : ManagedActionProperties
{
    public ActionProperties_GiveMoney(int selectionIndex, System.Windows.Forms.Form parent) : base(selectionIndex, parent)
    {
    }

    /// <summary>
    /// Native money-reward action; null until SetBaseAction assigns it.
    /// </summary>
    private GAME.Action_GiveMoney* action;
    public override GAME.TriggerAction* GetBaseAction()
    {
        return (GAME.TriggerAction*)this.action;
    }

    public override void SetBaseAction(GAME.TriggerAction* newAction)
    {
        Module.deleteAction((GAME.TriggerAction*)this.action);
        this.action = (GAME.Action_GiveMoney*)newAction;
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
    /// The accessor receives not the action pointer but an ActionRewardInterface at a byte offset
    /// from it: GAME.RewardInterfaceOffset in the getter and 60 in the setter. The nint cast makes
    /// the addition count bytes.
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
    /// Unlike the region and tag properties, the amounts take the typed action pointer with no
    /// offset. Each tier is read and written separately, with no range check here.
    /// </summary>
    public int MoneyNormal
    {
        get
        {
            return Module.Action_GiveMoney_getMoneyNormal(this.action);
        }
        set
        {
            Module.Action_GiveMoney_setMoneyNormal(this.action, value);
        }
    }

    public int MoneyEpic
    {
        get
        {
            return Module.Action_GiveMoney_getMoneyEpic(this.action);
        }
        set
        {
            Module.Action_GiveMoney_setMoneyEpic(this.action, value);
        }
    }

    public int MoneyLegendary
    {
        get
        {
            return Module.Action_GiveMoney_getMoneyLegendary(this.action);
        }
        set
        {
            Module.Action_GiveMoney_setMoneyLegendary(this.action, value);
        }
    }

    /// <summary>
    /// Serializes through the shared action_serialize. The properties hold no managed state, so the
    /// stream gets whatever the native action currently contains.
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
