/*
 * Exposes a native spawn-at-location trigger action to a property grid: an entity, a location, and
 * a delay. Each string property converts through Module.ConvertString on write and builds a
 * managed string on read, calling its own Action_SpawnEntityAtLocation function on the held
 * pointer. SetBaseAction supplies that pointer and deletes the one held before.
 */
namespace QuestEditor;

public unsafe class ActionProperties_SpawnEntityAtLocation : ManagedActionProperties
{
    public ActionProperties_SpawnEntityAtLocation(int selectionIndex, System.Windows.Forms.Form parent) : base(selectionIndex, parent)
    {
    }

    private GAME.Action_SpawnEntityAtLocation* action;
    public override GAME.TriggerAction* GetBaseAction()
    {
        return (GAME.TriggerAction*)this.action;
    }

    public override void SetBaseAction(GAME.TriggerAction* newAction)
    {
        // Deletes the current action first; with the lines reversed, the action just handed in
        // would be deleted.
        Module.deleteAction((GAME.TriggerAction*)this.action);
        this.action = (GAME.Action_SpawnEntityAtLocation*)newAction;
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
    /// The entity is chosen in the grid through AssetChooserCopy and written straight to the native
    /// action.
    /// </summary>
    [System.ComponentModel.Editor(typeof(AssetChooserCopy), typeof(System.Drawing.Design.UITypeEditor))]
    [System.ComponentModel.Editor(typeof(AssetChooserCopy), typeof(System.Drawing.Design.UITypeEditor))]
    public string Entity
    {
        get
        {
            return new string(Module.Action_SpawnEntityAtLocation_getEntity(this.action));
        }
        set
        {
            Module.Action_SpawnEntityAtLocation_setEntity(this.action, Module.ConvertString(value));
        }
    }

    /// <summary>
    /// The location is edited the same way as Entity, with its own native getter and setter.
    /// </summary>
    [System.ComponentModel.Editor(typeof(AssetChooserCopy), typeof(System.Drawing.Design.UITypeEditor))]
    [System.ComponentModel.Editor(typeof(AssetChooserCopy), typeof(System.Drawing.Design.UITypeEditor))]
    public string Location
    {
        get
        {
            return new string(Module.Action_SpawnEntityAtLocation_getLocation(this.action));
        }
        set
        {
            Module.Action_SpawnEntityAtLocation_setLocation(this.action, Module.ConvertString(value));
        }
    }

    /// <summary>
    /// The action_serialize call receives the action as a TriggerAction and writes it to the
    /// caller's stream.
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
