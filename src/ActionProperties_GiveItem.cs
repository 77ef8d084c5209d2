/*
 * Edits a native item-reward action: an item name and a count for each of three tiers, the
 * reward-interface fields, and a delay. Item names and counts use Action_GiveItem functions on the
 * action pointer. Region number, location tag and title tag use the Action_GiveMoney accessors on
 * an ActionRewardInterface found at a byte offset from that pointer. All values live natively and
 * are read fresh on each access; SetBaseAction supplies and replaces the action.
 */
namespace QuestEditor;

public unsafe class ActionProperties_GiveItem : ManagedActionProperties
{
    public ActionProperties_GiveItem(int selectionIndex, System.Windows.Forms.Form parent) : base(selectionIndex, parent)
    {
    }

    /// <summary>
    /// Native item-reward action; null until SetBaseAction assigns it, and deleted by the next
    /// SetBaseAction call.
    /// </summary>
    private GAME.Action_GiveItem* action;
    public override GAME.TriggerAction* GetBaseAction()
    {
        return (GAME.TriggerAction*)this.action;
    }

    public override void SetBaseAction(GAME.TriggerAction* newAction)
    {
        // Deleting first keeps the wrapper from holding two actions. The cast on the next line
        // assumes the caller passed an item-reward action.
        Module.deleteAction((GAME.TriggerAction*)this.action);
        this.action = (GAME.Action_GiveItem*)newAction;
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
    /// The reward-interface part is reached by byte arithmetic on the action address, because
    /// (nint) makes the addition unscaled: base B plus 60 is B + 60 bytes. The getter adds
    /// GAME.RewardInterfaceOffset and the setter adds 60, and the shared Action_GiveMoney accessors
    /// receive the result.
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
    /// Uses the same offset path as RegionNumber and LocationTag. A read builds a managed string
    /// from the native text, and a write converts through Module.ConvertString.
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
    /// Item name for the normal tier, picked in the grid with AssetChooserCopy and stored through
    /// the Action_GiveItem setter. The Num* properties below hold the matching count separately.
    /// </summary>
    [System.ComponentModel.Editor(typeof(AssetChooserCopy), typeof(System.Drawing.Design.UITypeEditor))]
    [System.ComponentModel.Editor(typeof(AssetChooserCopy), typeof(System.Drawing.Design.UITypeEditor))]
    public string ItemNormal
    {
        get
        {
            return new string(Module.Action_GiveItem_getItemNormal(this.action));
        }
        set
        {
            Module.Action_GiveItem_setItemNormal(this.action, Module.ConvertString(value));
        }
    }

    [System.ComponentModel.Editor(typeof(AssetChooserCopy), typeof(System.Drawing.Design.UITypeEditor))]
    [System.ComponentModel.Editor(typeof(AssetChooserCopy), typeof(System.Drawing.Design.UITypeEditor))]
    public string ItemEpic
    {
        get
        {
            return new string(Module.Action_GiveItem_getItemEpic(this.action));
        }
        set
        {
            Module.Action_GiveItem_setItemEpic(this.action, Module.ConvertString(value));
        }
    }

    [System.ComponentModel.Editor(typeof(AssetChooserCopy), typeof(System.Drawing.Design.UITypeEditor))]
    [System.ComponentModel.Editor(typeof(AssetChooserCopy), typeof(System.Drawing.Design.UITypeEditor))]
    public string ItemLegendary
    {
        get
        {
            return new string(Module.Action_GiveItem_getItemLegendary(this.action));
        }
        set
        {
            Module.Action_GiveItem_setItemLegendary(this.action, Module.ConvertString(value));
        }
    }

    /// <summary>
    /// Count paired with ItemNormal. It is passed to native code unchanged; nothing here clamps or
    /// rejects zero or negative values.
    /// </summary>
    public int NumNormal
    {
        get
        {
            return Module.Action_GiveItem_getNumNormal(this.action);
        }
        set
        {
            Module.Action_GiveItem_setNumNormal(this.action, value);
        }
    }

    public int NumEpic
    {
        get
        {
            return Module.Action_GiveItem_getNumEpic(this.action);
        }
        set
        {
            Module.Action_GiveItem_setNumEpic(this.action, value);
        }
    }

    public int NumLegendary
    {
        get
        {
            return Module.Action_GiveItem_getNumLegendary(this.action);
        }
        set
        {
            Module.Action_GiveItem_setNumLegendary(this.action, value);
        }
    }

    /// <summary>
    /// The action_serialize call receives the action cast to its TriggerAction base; which fields
    /// are written is decided natively.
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
