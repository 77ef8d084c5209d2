namespace QuestEditor
{
  using System.Windows.Forms;

  public abstract partial class ManagedActionProperties : ManagedTriggerElement
  {
    public ManagedActionProperties(int selectionIndex, Form parent) : base(selectionIndex, parent)
    {
    }

    public static unsafe ManagedActionProperties Spawn(sbyte* actionClassName, Form parent)
    {
      ManagedActionProperties spawnee = null;
      // -1 with a name picks by class name; the number overload passes a null name instead.
      QueryActionProperties(-1, ref spawnee, actionClassName, parent);
      return spawnee;
    }

    public static unsafe ManagedActionProperties Spawn(int actionNumber, Form parent)
    {
      ManagedActionProperties spawnee = null;
      QueryActionProperties(actionNumber, ref spawnee, null, parent);
      return spawnee;
    }

    /// <summary>
    /// Makes the wrapper of the action type at actionNumber in the element table, or, for -1, of
    /// the type named actionClassName, with a new native action of that type; spawnee stays null
    /// past the end of the table.
    /// </summary>
    static unsafe void QueryActionProperties(int actionNumber, ref ManagedActionProperties spawnee, sbyte* actionClassName, Form parent)
    {
      spawnee = GAME.Query<ManagedActionProperties>(GAME.ActionTypes, actionNumber, actionClassName, parent);
      spawnee?.SetBaseAction((GAME.TriggerAction*)GAME.NewElement(GAME.ActionTypes[spawnee.GetSelectionIndex()]));
    }

    /// <summary>
    /// The action's description, each value inside {R...}.
    /// </summary>
    public unsafe sbyte* GetDescription()
    {
      return GAME.TriggerAction_GetDescription(GetBaseAction());
    }

    /// <summary>
    /// Each concrete action removes its own native object.
    /// </summary>
    public abstract override void RemoveFromParent();

    public abstract unsafe GAME.TriggerAction* GetBaseAction();
    /// <summary>
    /// Implementations destroy the native action they hold before taking the new one.
    /// </summary>
    public abstract unsafe void SetBaseAction(GAME.TriggerAction* newAction);
  }
}
