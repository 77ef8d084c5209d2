/*
 * Wraps one native chest-dispense trigger action in properties that a property grid can edit: the
 * chest, one item per tier (normal, epic, legendary), and a delay. Every getter and setter
 * forwards straight to a Module function with the held pointer. No value is cached on the managed
 * side, so each read reflects the native object at that moment. SetBaseAction has to supply the
 * pointer before any property, comment or serialization call uses it. Removal, reordering and
 * serialization are passed to the shared action_* functions through a TriggerAction cast.
 */
namespace QuestEditor;

public unsafe class ActionProperties_DispenseItemFromChest : ManagedActionProperties
{
    public ActionProperties_DispenseItemFromChest(int selectionIndex, System.Windows.Forms.Form parent) : base(selectionIndex, parent)
    {
    }

    /// <summary>
    /// Native action this wrapper edits. It holds its default null pointer until SetBaseAction
    /// assigns it, and it is deleted when SetBaseAction receives a replacement.
    /// </summary>
    private GAME.Action_DispenseItemFromChest* action;
    public override GAME.TriggerAction* GetBaseAction()
    {
        return (GAME.TriggerAction*)this.action;
    }

    public override void SetBaseAction(GAME.TriggerAction* newAction)
    {
        // The held action goes to deleteAction before the field takes the new pointer; if the two
        // lines were swapped, the incoming action would be the one deleted. On the first call the
        // field is still its default null pointer.
        Module.deleteAction((GAME.TriggerAction*)this.action);
        this.action = (GAME.Action_DispenseItemFromChest*)newAction;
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
    /// The property grid edits this string with the AssetChooserCopy editor. The getter builds a
    /// new managed string from the native value on every read, and the setter passes the text
    /// through Module.ConvertString before the native setter receives it.
    /// </summary>
    [System.ComponentModel.Editor(typeof(AssetChooserCopy), typeof(System.Drawing.Design.UITypeEditor))]
    [System.ComponentModel.Editor(typeof(AssetChooserCopy), typeof(System.Drawing.Design.UITypeEditor))]
    public string Chest
    {
        get
        {
            return new string(Module.Action_DispenseItemFromChest_getChest(this.action));
        }
        set
        {
            Module.Action_DispenseItemFromChest_setChest(this.action, Module.ConvertString(value));
        }
    }

    [System.ComponentModel.Editor(typeof(AssetChooserCopy), typeof(System.Drawing.Design.UITypeEditor))]
    [System.ComponentModel.Editor(typeof(AssetChooserCopy), typeof(System.Drawing.Design.UITypeEditor))]
    public string ItemNormal
    {
        get
        {
            return new string(Module.Action_DispenseItemFromChest_getItemNormal(this.action));
        }
        set
        {
            Module.Action_DispenseItemFromChest_setItemNormal(this.action, Module.ConvertString(value));
        }
    }

    [System.ComponentModel.Editor(typeof(AssetChooserCopy), typeof(System.Drawing.Design.UITypeEditor))]
    [System.ComponentModel.Editor(typeof(AssetChooserCopy), typeof(System.Drawing.Design.UITypeEditor))]
    public string ItemEpic
    {
        get
        {
            return new string(Module.Action_DispenseItemFromChest_getItemEpic(this.action));
        }
        set
        {
            Module.Action_DispenseItemFromChest_setItemEpic(this.action, Module.ConvertString(value));
        }
    }

    [System.ComponentModel.Editor(typeof(AssetChooserCopy), typeof(System.Drawing.Design.UITypeEditor))]
    [System.ComponentModel.Editor(typeof(AssetChooserCopy), typeof(System.Drawing.Design.UITypeEditor))]
    public string ItemLegendary
    {
        get
        {
            return new string(Module.Action_DispenseItemFromChest_getItemLegendary(this.action));
        }
        set
        {
            Module.Action_DispenseItemFromChest_setItemLegendary(this.action, Module.ConvertString(value));
        }
    }

    /// <summary>
    /// Writes this action into the caller's stream through the shared action_serialize. The
    /// properties above write to the native object directly, so nothing has to be flushed first.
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

    /// <summary>
    /// The delay sits on the shared TriggerAction part, so it uses action_getDelayTime and
    /// action_setDelayTime rather than a chest-specific function.
    /// </summary>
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
