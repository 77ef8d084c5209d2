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
