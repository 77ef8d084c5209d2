/*
 * Exposes fifteen kinds of native trigger action as managed ManagedActionProperties objects, so an
 * editor can view and change their settings as ordinary properties. Each class holds one typed
 * pointer to its native action and keeps no other values. Every get, set and operation is
 * forwarded straight to a Module function, so each read returns the current native state. A
 * wrapper is built with a selection index and parent form, and then needs SetBaseAction to attach
 * its native action before anything else is used. Members shared by all kinds (delay, comments,
 * serialization, removal, reordering) go through ActionSystem functions on the base TriggerAction
 * pointer, while kind-specific properties use that kind's own Action functions on the typed
 * pointer.
 */
using System;

using static GAME;

namespace QuestEditor
{
    /// <summary>
    /// Editor wrapper for a native Action_NpcPlayAnimation. It has four kind-specific properties
    /// plus the shared DelayTime, and all of them read and write the native object directly on
    /// every access.
    /// </summary>
    public class ActionProperties_NpcPlayAnimation : ManagedActionProperties
    {
        /// <summary>
        /// Only passes the selection index and owning form to the base. The action field keeps its
        /// default null until SetBaseAction runs, so no property or override in this class should
        /// be used before that call.
        /// </summary>
        public ActionProperties_NpcPlayAnimation(int selectionIndex, System.Windows.Forms.Form parent) : base(selectionIndex, parent)
        {
        }

        /// <summary>
        /// The wrapper's only state. Shared ActionSystem calls receive it cast to TriggerAction*,
        /// which reinterprets the pointer without any runtime check.
        /// </summary>
        unsafe GAME.Action_NpcPlayAnimation* action;

        /// <summary>
        /// Returns the same pointer typed as the base action, so shared code can handle it without
        /// knowing the concrete kind.
        /// </summary>
        public override unsafe GAME.TriggerAction* GetBaseAction()
        {
            return (TriggerAction*)action;
        }

        /// <summary>
        /// The old action is passed to release before the field is overwritten; in the reverse
        /// order the old pointer would be lost and never released. On the first call the field
        /// still holds its default null, and that null is what goes to release. The incoming
        /// pointer is cast to Action_NpcPlayAnimation* with no check, so the caller must supply an
        /// action of this kind.
        /// </summary>
        public override unsafe void SetBaseAction(GAME.TriggerAction* newAction)
        {
            Module.ActionSystem__releaseTriggerAction((TriggerAction*)this.action);
            this.action = (Action_NpcPlayAnimation*)newAction;
        }

        /// <summary>
        /// Detaches the action from its parent in native code. The field is not cleared, so this
        /// wrapper still points at the same action afterwards.
        /// </summary>
        public override unsafe void RemoveFromParent()
        {
            Module.ActionSystem__removeActionFromParent((TriggerAction*)this.action);
        }

        /// <summary>
        /// Reordering among siblings happens entirely in native code; nothing on the managed side
        /// records the position.
        /// </summary>
        public override unsafe void MoveUpInParent()
        {
            Module.ActionSystem__moveActionUpInParent((TriggerAction*)this.action);
        }

        public override unsafe void MoveDownInParent()
        {
            Module.ActionSystem__moveActionDownInParent((TriggerAction*)this.action);
        }

        /// <summary>
        /// EditorAttribute names AssetChooserCopy as the UITypeEditor that a property grid opens
        /// for this property instead of plain text entry.
        /// </summary>
        [global::System.ComponentModel.EditorAttribute(typeof(AssetChooserCopy), typeof(global::System.Drawing.Design.UITypeEditor))]
        [global::System.ComponentModel.EditorAttribute(typeof(AssetChooserCopy), typeof(global::System.Drawing.Design.UITypeEditor))]
        public unsafe string Npc
        {
            // The getter copies the native text into a new managed string, so a string already
            // returned does not change when the native value changes later.
            get { return new String(Module.Action_NpcPlayAnimation__getNpc(this.action)); }
            // The value goes through Module.ConvertString before the native setter stores it. No
            // validation happens on this side.
            set { Module.Action_NpcPlayAnimation__setNpc(this.action, Module.ConvertString(value)); }
        }

        [global::System.ComponentModel.EditorAttribute(typeof(AssetChooserCopy), typeof(global::System.Drawing.Design.UITypeEditor))]
        [global::System.ComponentModel.EditorAttribute(typeof(AssetChooserCopy), typeof(global::System.Drawing.Design.UITypeEditor))]
        public unsafe bool AllowInterruptions
        {
            // MarshalAs U1 makes the boolean cross the native boundary as a single byte when it is
            // returned.
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            get { return Module.Action_NpcPlayAnimation__getAllowInterruptions(this.action); }
            // The same one-byte marshalling is applied to the incoming value on the setter side.
            [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            set { Module.Action_NpcPlayAnimation__setAllowInterruptions(this.action, value); }
        }

        [global::System.ComponentModel.EditorAttribute(typeof(AssetChooserCopy), typeof(global::System.Drawing.Design.UITypeEditor))]
        [global::System.ComponentModel.EditorAttribute(typeof(AssetChooserCopy), typeof(global::System.Drawing.Design.UITypeEditor))]
        public unsafe bool Looping
        {
            // Looping is read and written independently of AllowInterruptions; no combination of
            // the two is rejected here.
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            get { return Module.Action_NpcPlayAnimation__getLooping(this.action); }
            [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            set { Module.Action_NpcPlayAnimation__setLooping(this.action, value); }
        }
        
        /// <summary>
        /// Carries no editor attribute, so a property grid edits it with the default handling for
        /// strings rather than the asset chooser.
        /// </summary>
        public unsafe string IdTag
        {
            get { return new String(Module.Action_NpcPlayAnimation__getIdTag(this.action)); }
            set { Module.Action_NpcPlayAnimation__setIdTag(this.action, Module.ConvertString(value)); }
        }

        /// <summary>
        /// Hands the base pointer and the native stream to the shared serializer. The wrapper
        /// contributes nothing of its own because it caches no values.
        /// </summary>
        public override unsafe void Serialize(IOStream* stream)
        {
            Module.ActionSystem__Action__serialize((TriggerAction*)this.action, stream);
        }

        /// <summary>
        /// Comments are stored on the native action, not in this wrapper, so two wrappers attached
        /// to the same action would see the same text.
        /// </summary>
        public override unsafe void SetComments(string comments)
        {
            Module.ActionSystem__Action__setComments((TriggerAction*)this.action, Module.ConvertString(comments));
        }

        /// <summary>
        /// Builds a new managed copy of the native comment text on each call.
        /// </summary>
        public override unsafe string GetComments()
        {
            return new String(Module.ActionSystem__Action__getComments((TriggerAction*)this.action));
        }

        /// <summary>
        /// The delay belongs to the base action, so it uses the base-cast ActionSystem accessors
        /// rather than Action_NpcPlayAnimation ones. Every class in this file exposes it the same
        /// way.
        /// </summary>
        public unsafe float DelayTime
        {
            get { return Module.ActionSystem__Action__getDelayTimeSecs((TriggerAction*)this.action); }
            set { Module.ActionSystem__Action__setDelayTimeSecs((TriggerAction*)this.action, value); }
        }
    }

    /// <summary>
    /// Wrapper for a native Action_IlluminateNpc with an NPC reference and an integer type. Its
    /// shared members behave exactly as they do for the other kinds here.
    /// </summary>
    public class ActionProperties_IlluminateNpc : ManagedActionProperties
    {
        public ActionProperties_IlluminateNpc(int selectionIndex, System.Windows.Forms.Form parent) : base(selectionIndex, parent)
        {
        }

        /// <summary>
        /// Null until SetBaseAction attaches an action; every member below dereferences it through
        /// Module calls.
        /// </summary>
        unsafe GAME.Action_IlluminateNpc* action;

        public override unsafe GAME.TriggerAction* GetBaseAction()
        {
            return (TriggerAction*)action;
        }

        /// <summary>
        /// Releases the held action first, then stores the new one after an unchecked cast to
        /// Action_IlluminateNpc*. Passing an action of a different kind is therefore not caught
        /// here.
        /// </summary>
        public override unsafe void SetBaseAction(GAME.TriggerAction* newAction)
        {
            Module.ActionSystem__releaseTriggerAction((TriggerAction*)this.action);
            this.action = (Action_IlluminateNpc*)newAction;
        }

        public override unsafe void RemoveFromParent()
        {
            Module.ActionSystem__removeActionFromParent((TriggerAction*)this.action);
        }

        public override unsafe void MoveUpInParent()
        {
            Module.ActionSystem__moveActionUpInParent((TriggerAction*)this.action);
        }

        public override unsafe void MoveDownInParent()
        {
            Module.ActionSystem__moveActionDownInParent((TriggerAction*)this.action);
        }

        /// <summary>
        /// Selected through the AssetChooserCopy editor, like the other NPC references in this
        /// file.
        /// </summary>
        [global::System.ComponentModel.EditorAttribute(typeof(AssetChooserCopy), typeof(global::System.Drawing.Design.UITypeEditor))]
        [global::System.ComponentModel.EditorAttribute(typeof(AssetChooserCopy), typeof(global::System.Drawing.Design.UITypeEditor))]
        public unsafe string Npc
        {
            get { return new String(Module.Action_IlluminateNpc__getNpc(this.action)); }
            set { Module.Action_IlluminateNpc__setNpc(this.action, Module.ConvertString(value)); }
        }

        /// <summary>
        /// The integer is passed through unchanged, with no range check or enum mapping on this
        /// side. For example, setting 7 sends 7 to the native setter, and a later read returns
        /// whatever the native getter reports.
        /// </summary>
        public unsafe int Type
        {
            get { return Module.Action_IlluminateNpc__getType(this.action); }
            set { Module.Action_IlluminateNpc__setType(this.action, value); }
        }

        /// <summary>
        /// Uses the same shared serializer path as every other kind; the typed pointer is only
        /// reinterpreted as the base type.
        /// </summary>
        public override unsafe void Serialize(IOStream* stream)
        {
            Module.ActionSystem__Action__serialize((TriggerAction*)this.action, stream);
        }

        public override unsafe void SetComments(string comments)
        {
            Module.ActionSystem__Action__setComments((TriggerAction*)this.action, Module.ConvertString(comments));
        }

        public override unsafe string GetComments()
        {
            return new String(Module.ActionSystem__Action__getComments((TriggerAction*)this.action));
        }

        /// <summary>
        /// Shared delay value, read and written through the base pointer like the other action
        /// kinds.
        /// </summary>
        public unsafe float DelayTime
        {
            get { return Module.ActionSystem__Action__getDelayTimeSecs((TriggerAction*)this.action); }
            set { Module.ActionSystem__Action__setDelayTimeSecs((TriggerAction*)this.action, value); }
        }
    }

    /// <summary>
    /// Wrapper for a native Action_HideNpc. It adds a fade flag, a fade duration and a re-fire flag
    /// to the NPC reference.
    /// </summary>
    public class ActionProperties_HideNpc : ManagedActionProperties
    {
        public ActionProperties_HideNpc(int selectionIndex, System.Windows.Forms.Form parent) : base(selectionIndex, parent)
        {
        }

        /// <summary>
        /// Typed pointer used by the Action_HideNpc accessors; the shared members cast it to the
        /// base type.
        /// </summary>
        unsafe GAME.Action_HideNpc* action;

        public override unsafe GAME.TriggerAction* GetBaseAction()
        {
            return (TriggerAction*)action;
        }

        /// <summary>
        /// Same attach rule as the other wrappers: the previous action is released, then the new
        /// pointer is stored after an unchecked downcast.
        /// </summary>
        public override unsafe void SetBaseAction(GAME.TriggerAction* newAction)
        {
            Module.ActionSystem__releaseTriggerAction((TriggerAction*)this.action);
            this.action = (Action_HideNpc*)newAction;
        }

        /// <summary>
        /// The native detach leaves this wrapper still holding the pointer; dropping the reference
        /// is up to the caller.
        /// </summary>
        public override unsafe void RemoveFromParent()
        {
            Module.ActionSystem__removeActionFromParent((TriggerAction*)this.action);
        }

        public override unsafe void MoveUpInParent()
        {
            Module.ActionSystem__moveActionUpInParent((TriggerAction*)this.action);
        }

        public override unsafe void MoveDownInParent()
        {
            Module.ActionSystem__moveActionDownInParent((TriggerAction*)this.action);
        }

        [global::System.ComponentModel.EditorAttribute(typeof(AssetChooserCopy), typeof(global::System.Drawing.Design.UITypeEditor))]
        [global::System.ComponentModel.EditorAttribute(typeof(AssetChooserCopy), typeof(global::System.Drawing.Design.UITypeEditor))]
        public unsafe string Npc
        {
            get { return new String(Module.Action_HideNpc__getNpc(this.action)); }
            set { Module.Action_HideNpc__setNpc(this.action, Module.ConvertString(value)); }
        }

        /// <summary>
        /// Stored separately from FadeTime. Setting IsFade to false does not change the stored fade
        /// time, and a fade time can be set while IsFade is false.
        /// </summary>
        public unsafe bool IsFade
        {
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            get { return Module.Action_HideNpc__getIsFade(this.action); }
            [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            set { Module.Action_HideNpc__setIsFade(this.action, value); }
        }

        /// <summary>
        /// The float is forwarded as given. No check for negative or zero values happens here, so
        /// -1.0 would reach the native setter unchanged.
        /// </summary>
        public unsafe float FadeTime
        {
            get { return Module.Action_HideNpc__getFadeTimeSecs(this.action); }
            set { Module.Action_HideNpc__setFadeTimeSec(this.action, value); }
        }

        /// <summary>
        /// Boolean marshalled as one byte, like the other flags in this file. Its effect is decided
        /// entirely by native code.
        /// </summary>
        public unsafe bool CanReFire
        {
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            get { return Module.Action_HideNpc__getCanReFire(this.action); }
            [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            set { Module.Action_HideNpc__setCanReFire(this.action, value); }
        }

        /// <summary>
        /// The shared serializer receives the base-cast pointer; none of the Hide-specific values
        /// pass through managed code on the way.
        /// </summary>
        public override unsafe void Serialize(IOStream* stream)
        {
            Module.ActionSystem__Action__serialize((TriggerAction*)this.action, stream);
        }

        public override unsafe void SetComments(string comments)
        {
            Module.ActionSystem__Action__setComments((TriggerAction*)this.action, Module.ConvertString(comments));
        }

        public override unsafe string GetComments()
        {
            return new String(Module.ActionSystem__Action__getComments((TriggerAction*)this.action));
        }

        /// <summary>
        /// Shared delay on the base action, separate from FadeTime; the two values do not affect
        /// each other here.
        /// </summary>
        public unsafe float DelayTime
        {
            get { return Module.ActionSystem__Action__getDelayTimeSecs((TriggerAction*)this.action); }
            set { Module.ActionSystem__Action__setDelayTimeSecs((TriggerAction*)this.action, value); }
        }
    }

    /// <summary>
    /// Wrapper for a native Action_ShowNpc with the same property set as the HideNpc wrapper. Its
    /// accessors call the Action_ShowNpc functions, so each wrapper type must only be attached to
    /// its own kind of action.
    /// </summary>
    public class ActionProperties_ShowNpc : ManagedActionProperties
    {
        public ActionProperties_ShowNpc(int selectionIndex, System.Windows.Forms.Form parent) : base(selectionIndex, parent)
        {
        }

        /// <summary>
        /// Typed as Action_ShowNpc*, so the compiler keeps this pointer from being passed to the
        /// HideNpc accessors even though the properties match.
        /// </summary>
        unsafe GAME.Action_ShowNpc* action;

        public override unsafe GAME.TriggerAction* GetBaseAction()
        {
            return (TriggerAction*)action;
        }

        /// <summary>
        /// Releases before replacing, then downcasts the new pointer to Action_ShowNpc* without
        /// verifying its kind.
        /// </summary>
        public override unsafe void SetBaseAction(GAME.TriggerAction* newAction)
        {
            Module.ActionSystem__releaseTriggerAction((TriggerAction*)this.action);
            this.action = (Action_ShowNpc*)newAction;
        }

        public override unsafe void RemoveFromParent()
        {
            Module.ActionSystem__removeActionFromParent((TriggerAction*)this.action);
        }

        public override unsafe void MoveUpInParent()
        {
            Module.ActionSystem__moveActionUpInParent((TriggerAction*)this.action);
        }

        public override unsafe void MoveDownInParent()
        {
            Module.ActionSystem__moveActionDownInParent((TriggerAction*)this.action);
        }

        [global::System.ComponentModel.EditorAttribute(typeof(AssetChooserCopy), typeof(global::System.Drawing.Design.UITypeEditor))]
        [global::System.ComponentModel.EditorAttribute(typeof(AssetChooserCopy), typeof(global::System.Drawing.Design.UITypeEditor))]
        public unsafe string Npc
        {
            get { return new String(Module.Action_ShowNpc__getNpc(this.action)); }
            set { Module.Action_ShowNpc__setNpc(this.action, Module.ConvertString(value)); }
        }

        /// <summary>
        /// The fade flag and the FadeTime below are independent native fields, as in the hiding
        /// counterpart.
        /// </summary>
        public unsafe bool IsFade
        {
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            get { return Module.Action_ShowNpc__getIsFade(this.action); }
            [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            set { Module.Action_ShowNpc__setIsFade(this.action, value); }
        }

        /// <summary>
        /// Forwarded without range checks; whether zero or negative durations make sense is left to
        /// native code.
        /// </summary>
        public unsafe float FadeTime
        {
            get { return Module.Action_ShowNpc__getFadeTimeSecs(this.action); }
            set { Module.Action_ShowNpc__setFadeTimeSec(this.action, value); }
        }

        /// <summary>
        /// One-byte marshalled flag with its getter and setter mapping to separate native calls.
        /// </summary>
        public unsafe bool CanReFire
        {
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            get { return Module.Action_ShowNpc__getCanReFire(this.action); }
            [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            set { Module.Action_ShowNpc__setCanReFire(this.action, value); }
        }

        public override unsafe void Serialize(IOStream* stream)
        {
            Module.ActionSystem__Action__serialize((TriggerAction*)this.action, stream);
        }

        public override unsafe void SetComments(string comments)
        {
            Module.ActionSystem__Action__setComments((TriggerAction*)this.action, Module.ConvertString(comments));
        }

        public override unsafe string GetComments()
        {
            return new String(Module.ActionSystem__Action__getComments((TriggerAction*)this.action));
        }

        /// <summary>
        /// Same shared delay accessors as every other wrapper here.
        /// </summary>
        public unsafe float DelayTime
        {
            get { return Module.ActionSystem__Action__getDelayTimeSecs((TriggerAction*)this.action); }
            set { Module.ActionSystem__Action__setDelayTimeSecs((TriggerAction*)this.action, value); }
        }
    }

    /// <summary>
    /// Wrapper for a native Action_DisableProxy that exposes only a proxy reference besides the
    /// shared members.
    /// </summary>
    public class ActionProperties_DisableProxy : ManagedActionProperties
    {
        public ActionProperties_DisableProxy(int selectionIndex, System.Windows.Forms.Form parent) : base(selectionIndex, parent)
        {
        }

        /// <summary>
        /// Null until attached; the Proxy property and every override depend on SetBaseAction
        /// having run.
        /// </summary>
        unsafe GAME.Action_DisableProxy* action;

        public override unsafe GAME.TriggerAction* GetBaseAction()
        {
            return (TriggerAction*)action;
        }

        /// <summary>
        /// The release-then-assign order keeps the outgoing action from being dropped without
        /// release. The cast to Action_DisableProxy* is unchecked.
        /// </summary>
        public override unsafe void SetBaseAction(GAME.TriggerAction* newAction)
        {
            Module.ActionSystem__releaseTriggerAction((TriggerAction*)this.action);
            this.action = (Action_DisableProxy*)newAction;
        }

        public override unsafe void RemoveFromParent()
        {
            Module.ActionSystem__removeActionFromParent((TriggerAction*)this.action);
        }

        public override unsafe void MoveUpInParent()
        {
            Module.ActionSystem__moveActionUpInParent((TriggerAction*)this.action);
        }

        public override unsafe void MoveDownInParent()
        {
            Module.ActionSystem__moveActionDownInParent((TriggerAction*)this.action);
        }

        /// <summary>
        /// The proxy name is picked with the AssetChooserCopy editor, and the getter copies it into
        /// a new managed string on each read.
        /// </summary>
        [global::System.ComponentModel.EditorAttribute(typeof(AssetChooserCopy), typeof(global::System.Drawing.Design.UITypeEditor))]
        [global::System.ComponentModel.EditorAttribute(typeof(AssetChooserCopy), typeof(global::System.Drawing.Design.UITypeEditor))]
        public unsafe string Proxy
        {
            get { return new String(Module.Action_DisableProxy__getProxy(this.action)); }
            set { Module.Action_DisableProxy__setProxy(this.action, Module.ConvertString(value)); }
        }

        /// <summary>
        /// Shared serialization through the base pointer; no proxy-specific handling happens on the
        /// managed side.
        /// </summary>
        public override unsafe void Serialize(IOStream* stream)
        {
            Module.ActionSystem__Action__serialize((TriggerAction*)this.action, stream);
        }

        public override unsafe void SetComments(string comments)
        {
            Module.ActionSystem__Action__setComments((TriggerAction*)this.action, Module.ConvertString(comments));
        }

        public override unsafe string GetComments()
        {
            return new String(Module.ActionSystem__Action__getComments((TriggerAction*)this.action));
        }

        /// <summary>
        /// Shared delay on the base action.
        /// </summary>
        public unsafe float DelayTime
        {
            get { return Module.ActionSystem__Action__getDelayTimeSecs((TriggerAction*)this.action); }
            set { Module.ActionSystem__Action__setDelayTimeSecs((TriggerAction*)this.action, value); }
        }
    }

    /// <summary>
    /// Wrapper for a native Action_RunDelayedProxy. It has the same shape as the DisableProxy
    /// wrapper but a distinct native type and distinct accessors.
    /// </summary>
    public class ActionProperties_RunDelayedProxy : ManagedActionProperties
    {
        public ActionProperties_RunDelayedProxy(int selectionIndex, System.Windows.Forms.Form parent) : base(selectionIndex, parent)
        {
        }

        /// <summary>
        /// Separate pointer type, so the DisableProxy and RunDelayedProxy accessors cannot be mixed
        /// up at compile time.
        /// </summary>
        unsafe GAME.Action_RunDelayedProxy* action;

        public override unsafe GAME.TriggerAction* GetBaseAction()
        {
            return (TriggerAction*)action;
        }

        /// <summary>
        /// Releases the old action and stores the new one with an unchecked downcast to
        /// Action_RunDelayedProxy*.
        /// </summary>
        public override unsafe void SetBaseAction(GAME.TriggerAction* newAction)
        {
            Module.ActionSystem__releaseTriggerAction((TriggerAction*)this.action);
            this.action = (Action_RunDelayedProxy*)newAction;
        }

        public override unsafe void RemoveFromParent()
        {
            Module.ActionSystem__removeActionFromParent((TriggerAction*)this.action);
        }

        public override unsafe void MoveUpInParent()
        {
            Module.ActionSystem__moveActionUpInParent((TriggerAction*)this.action);
        }

        public override unsafe void MoveDownInParent()
        {
            Module.ActionSystem__moveActionDownInParent((TriggerAction*)this.action);
        }

        /// <summary>
        /// Proxy reference chosen through AssetChooserCopy; any string reaches ConvertString
        /// without validation.
        /// </summary>
        [global::System.ComponentModel.EditorAttribute(typeof(AssetChooserCopy), typeof(global::System.Drawing.Design.UITypeEditor))]
        [global::System.ComponentModel.EditorAttribute(typeof(AssetChooserCopy), typeof(global::System.Drawing.Design.UITypeEditor))]
        public unsafe string Proxy
        {
            get { return new String(Module.Action_RunDelayedProxy__getProxy(this.action)); }
            set { Module.Action_RunDelayedProxy__setProxy(this.action, Module.ConvertString(value)); }
        }

        public override unsafe void Serialize(IOStream* stream)
        {
            Module.ActionSystem__Action__serialize((TriggerAction*)this.action, stream);
        }

        public override unsafe void SetComments(string comments)
        {
            Module.ActionSystem__Action__setComments((TriggerAction*)this.action, Module.ConvertString(comments));
        }

        public override unsafe string GetComments()
        {
            return new String(Module.ActionSystem__Action__getComments((TriggerAction*)this.action));
        }

        /// <summary>
        /// This is the base action's shared delay, reached through ActionSystem calls rather than
        /// any Action_RunDelayedProxy accessor.
        /// </summary>
        public unsafe float DelayTime
        {
            get { return Module.ActionSystem__Action__getDelayTimeSecs((TriggerAction*)this.action); }
            set { Module.ActionSystem__Action__setDelayTimeSecs((TriggerAction*)this.action, value); }
        }
    }

    /// <summary>
    /// Wrapper for a native Action_ScreenFade with two timing values and no asset references.
    /// </summary>
    public class ActionProperties_ScreenFade : ManagedActionProperties
    {
        public ActionProperties_ScreenFade(int selectionIndex, System.Windows.Forms.Form parent) : base(selectionIndex, parent)
        {
        }

        /// <summary>
        /// Typed pointer for the ScreenFade accessors; cast to the base type for the shared calls.
        /// </summary>
        unsafe GAME.Action_ScreenFade* action;

        public override unsafe GAME.TriggerAction* GetBaseAction()
        {
            return (TriggerAction*)action;
        }

        /// <summary>
        /// Same attach rule: release the previous action, then store the new one after an unchecked
        /// cast.
        /// </summary>
        public override unsafe void SetBaseAction(GAME.TriggerAction* newAction)
        {
            Module.ActionSystem__releaseTriggerAction((TriggerAction*)this.action);
            this.action = (Action_ScreenFade*)newAction;
        }

        public override unsafe void RemoveFromParent()
        {
            Module.ActionSystem__removeActionFromParent((TriggerAction*)this.action);
        }

        public override unsafe void MoveUpInParent()
        {
            Module.ActionSystem__moveActionUpInParent((TriggerAction*)this.action);
        }

        public override unsafe void MoveDownInParent()
        {
            Module.ActionSystem__moveActionDownInParent((TriggerAction*)this.action);
        }

        /// <summary>
        /// The fade duration and the blackout duration are stored independently. No relation
        /// between them, such as one bounding the other, is enforced here.
        /// </summary>
        public unsafe float FadeInOutTime
        {
            get { return Module.Action_ScreenFade__getScreenFadeTimeSecs(this.action); }
            set { Module.Action_ScreenFade__setScreenFadeTimeSecs(this.action, value); }
        }

        /// <summary>
        /// Forwarded unchanged; a value of 0.0 is passed to native code like any other.
        /// </summary>
        public unsafe float BlackoutTime
        {
            get { return Module.Action_ScreenFade__getScreenBlackoutTimeSecs(this.action); }
            set { Module.Action_ScreenFade__setScreenBlackoutTimeSecs(this.action, value); }
        }

        public override unsafe void Serialize(IOStream* stream)
        {
            Module.ActionSystem__Action__serialize((TriggerAction*)this.action, stream);
        }

        public override unsafe void SetComments(string comments)
        {
            Module.ActionSystem__Action__setComments((TriggerAction*)this.action, Module.ConvertString(comments));
        }

        public override unsafe string GetComments()
        {
            return new String(Module.ActionSystem__Action__getComments((TriggerAction*)this.action));
        }

        /// <summary>
        /// Shared delay, separate from both screen timing values.
        /// </summary>
        public unsafe float DelayTime
        {
            get { return Module.ActionSystem__Action__getDelayTimeSecs((TriggerAction*)this.action); }
            set { Module.ActionSystem__Action__setDelayTimeSecs((TriggerAction*)this.action, value); }
        }
    }

    /// <summary>
    /// Wrapper for a native Action_TeleportPlayer that exposes a target position as three separate
    /// coordinates.
    /// </summary>
    public class ActionProperties_TeleportPlayer : ManagedActionProperties
    {
        public ActionProperties_TeleportPlayer(int selectionIndex, System.Windows.Forms.Form parent) : base(selectionIndex, parent)
        {
        }

        /// <summary>
        /// Typed pointer used by the entry-coordinate accessors.
        /// </summary>
        unsafe GAME.Action_TeleportPlayer* action;

        public override unsafe GAME.TriggerAction* GetBaseAction()
        {
            return (TriggerAction*)action;
        }

        /// <summary>
        /// Releases the held action before attaching the new one, which is downcast to
        /// Action_TeleportPlayer* unchecked.
        /// </summary>
        public override unsafe void SetBaseAction(GAME.TriggerAction* newAction)
        {
            Module.ActionSystem__releaseTriggerAction((TriggerAction*)this.action);
            this.action = (Action_TeleportPlayer*)newAction;
        }

        public override unsafe void RemoveFromParent()
        {
            Module.ActionSystem__removeActionFromParent((TriggerAction*)this.action);
        }

        public override unsafe void MoveUpInParent()
        {
            Module.ActionSystem__moveActionUpInParent((TriggerAction*)this.action);
        }

        public override unsafe void MoveDownInParent()
        {
            Module.ActionSystem__moveActionDownInParent((TriggerAction*)this.action);
        }

        /// <summary>
        /// Each coordinate is its own native call, so a full position change takes three separate
        /// sets. Between setting X and setting Y, the native action holds a mix of the old and new
        /// positions.
        /// </summary>
        public unsafe float X
        {
            get { return Module.Action_TeleportPlayer__getEntryX(this.action); }
            set { Module.Action_TeleportPlayer__setEntryX(this.action, value); }
        }

        /// <summary>
        /// Second entry coordinate; read and written without reference to the other two.
        /// </summary>
        public unsafe float Y
        {
            get { return Module.Action_TeleportPlayer__getEntryY(this.action); }
            set { Module.Action_TeleportPlayer__setEntryY(this.action, value); }
        }

        /// <summary>
        /// Third entry coordinate; like X and Y it is forwarded with no bounds check.
        /// </summary>
        public unsafe float Z
        {
            get { return Module.Action_TeleportPlayer__getEntryZ(this.action); }
            set { Module.Action_TeleportPlayer__setEntryZ(this.action, value); }
        }

        public override unsafe void Serialize(IOStream* stream)
        {
            Module.ActionSystem__Action__serialize((TriggerAction*)this.action, stream);
        }

        public override unsafe void SetComments(string comments)
        {
            Module.ActionSystem__Action__setComments((TriggerAction*)this.action, Module.ConvertString(comments));
        }

        public override unsafe string GetComments()
        {
            return new String(Module.ActionSystem__Action__getComments((TriggerAction*)this.action));
        }

        /// <summary>
        /// Shared delay on the base action.
        /// </summary>
        public unsafe float DelayTime
        {
            get { return Module.ActionSystem__Action__getDelayTimeSecs((TriggerAction*)this.action); }
            set { Module.ActionSystem__Action__setDelayTimeSecs((TriggerAction*)this.action, value); }
        }
    }

    /// <summary>
    /// Wrapper for a native Action_SetTimeOfDay with a time value and a flag.
    /// </summary>
    public class ActionProperties_SetTimeOfDay : ManagedActionProperties
    {
        public ActionProperties_SetTimeOfDay(int selectionIndex, System.Windows.Forms.Form parent) : base(selectionIndex, parent)
        {
        }

        /// <summary>
        /// Null until SetBaseAction; the two kind-specific properties dereference it through Module
        /// calls.
        /// </summary>
        unsafe GAME.Action_SetTimeOfDay* action;

        public override unsafe GAME.TriggerAction* GetBaseAction()
        {
            return (TriggerAction*)action;
        }

        /// <summary>
        /// Release first, then assign the new pointer after an unchecked downcast to
        /// Action_SetTimeOfDay*.
        /// </summary>
        public override unsafe void SetBaseAction(GAME.TriggerAction* newAction)
        {
            Module.ActionSystem__releaseTriggerAction((TriggerAction*)this.action);
            this.action = (Action_SetTimeOfDay*)newAction;
        }

        public override unsafe void RemoveFromParent()
        {
            Module.ActionSystem__removeActionFromParent((TriggerAction*)this.action);
        }

        public override unsafe void MoveUpInParent()
        {
            Module.ActionSystem__moveActionUpInParent((TriggerAction*)this.action);
        }

        public override unsafe void MoveDownInParent()
        {
            Module.ActionSystem__moveActionDownInParent((TriggerAction*)this.action);
        }

        /// <summary>
        /// The float passes through with no wrapping or clamping on this side. For example, 25.0 is
        /// sent to the native setter as 25.0.
        /// </summary>
        public unsafe float TimeOfDay
        {
            get { return Module.Action_SetTimeOfDay__getTimeOfDayToSet(this.action); }
            set { Module.Action_SetTimeOfDay__setTimeOfDayToSet(this.action, value); }
        }

        /// <summary>
        /// Independent of TimeOfDay; marshalled as a single byte in both directions.
        /// </summary>
        public unsafe bool EnableTimeAdvance
        {
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            get { return Module.Action_SetTimeOfDay__getEnableTimeAdvance(this.action); }
            [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            set { Module.Action_SetTimeOfDay__setEnableTimeAdvance(this.action, value); }
        }

        public override unsafe void Serialize(IOStream* stream)
        {
            Module.ActionSystem__Action__serialize((TriggerAction*)this.action, stream);
        }

        public override unsafe void SetComments(string comments)
        {
            Module.ActionSystem__Action__setComments((TriggerAction*)this.action, Module.ConvertString(comments));
        }

        public override unsafe string GetComments()
        {
            return new String(Module.ActionSystem__Action__getComments((TriggerAction*)this.action));
        }

        /// <summary>
        /// Shared delay accessors, identical to those in the other wrappers.
        /// </summary>
        public unsafe float DelayTime
        {
            get { return Module.ActionSystem__Action__getDelayTimeSecs((TriggerAction*)this.action); }
            set { Module.ActionSystem__Action__setDelayTimeSecs((TriggerAction*)this.action, value); }
        }
    }

    /// <summary>
    /// Wrapper for a native Action_FadeOutEventMusic whose only kind-specific value is a fade
    /// duration.
    /// </summary>
    public class ActionProperties_FadeOutEventMusic : ManagedActionProperties
    {
        public ActionProperties_FadeOutEventMusic(int selectionIndex, System.Windows.Forms.Form parent) : base(selectionIndex, parent)
        {
        }

        /// <summary>
        /// Typed pointer for the FadeOutEventMusic accessors.
        /// </summary>
        unsafe GAME.Action_FadeOutEventMusic* action;

        public override unsafe GAME.TriggerAction* GetBaseAction()
        {
            return (TriggerAction*)action;
        }

        /// <summary>
        /// Same release-then-replace order as every wrapper in this file, with an unchecked cast to
        /// Action_FadeOutEventMusic*.
        /// </summary>
        public override unsafe void SetBaseAction(GAME.TriggerAction* newAction)
        {
            Module.ActionSystem__releaseTriggerAction((TriggerAction*)this.action);
            this.action = (Action_FadeOutEventMusic*)newAction;
        }

        public override unsafe void RemoveFromParent()
        {
            Module.ActionSystem__removeActionFromParent((TriggerAction*)this.action);
        }

        public override unsafe void MoveUpInParent()
        {
            Module.ActionSystem__moveActionUpInParent((TriggerAction*)this.action);
        }

        public override unsafe void MoveDownInParent()
        {
            Module.ActionSystem__moveActionDownInParent((TriggerAction*)this.action);
        }

        /// <summary>
        /// Forwarded unchanged, so negative or zero durations are not rejected here.
        /// </summary>
        public unsafe float FadeTimeInSecs
        {
            get { return Module.Action_FadeOutEventMusic__getFadeTimeSecs(this.action); }
            set { Module.Action_FadeOutEventMusic__setFadeTimeSecs(this.action, value); }
        }

        public override unsafe void Serialize(IOStream* stream)
        {
            Module.ActionSystem__Action__serialize((TriggerAction*)this.action, stream);
        }

        public override unsafe void SetComments(string comments)
        {
            Module.ActionSystem__Action__setComments((TriggerAction*)this.action, Module.ConvertString(comments));
        }

        public override unsafe string GetComments()
        {
            return new String(Module.ActionSystem__Action__getComments((TriggerAction*)this.action));
        }

        /// <summary>
        /// Shared delay; separate from FadeTimeInSecs.
        /// </summary>
        public unsafe float DelayTime
        {
            get { return Module.ActionSystem__Action__getDelayTimeSecs((TriggerAction*)this.action); }
            set { Module.ActionSystem__Action__setDelayTimeSecs((TriggerAction*)this.action, value); }
        }
    }

    /// <summary>
    /// Wrapper for a native Action_PlaySoundEffect holding a single sound reference.
    /// </summary>
    public class ActionProperties_PlaySoundEffect : ManagedActionProperties
    {
        public ActionProperties_PlaySoundEffect(int selectionIndex, System.Windows.Forms.Form parent) : base(selectionIndex, parent)
        {
        }

        /// <summary>
        /// Typed pointer for the PlaySoundEffect accessors.
        /// </summary>
        unsafe GAME.Action_PlaySoundEffect* action;

        public override unsafe GAME.TriggerAction* GetBaseAction()
        {
            return (TriggerAction*)action;
        }

        /// <summary>
        /// Releases the previous action, then downcasts and stores the new pointer without checking
        /// its kind.
        /// </summary>
        public override unsafe void SetBaseAction(GAME.TriggerAction* newAction)
        {
            Module.ActionSystem__releaseTriggerAction((TriggerAction*)this.action);
            this.action = (Action_PlaySoundEffect*)newAction;
        }

        public override unsafe void RemoveFromParent()
        {
            Module.ActionSystem__removeActionFromParent((TriggerAction*)this.action);
        }

        public override unsafe void MoveUpInParent()
        {
            Module.ActionSystem__moveActionUpInParent((TriggerAction*)this.action);
        }

        public override unsafe void MoveDownInParent()
        {
            Module.ActionSystem__moveActionDownInParent((TriggerAction*)this.action);
        }

        /// <summary>
        /// The sound reference is picked through AssetChooserCopy; each read builds a new managed
        /// string from the native text.
        /// </summary>
        [global::System.ComponentModel.EditorAttribute(typeof(AssetChooserCopy), typeof(global::System.Drawing.Design.UITypeEditor))]
        [global::System.ComponentModel.EditorAttribute(typeof(AssetChooserCopy), typeof(global::System.Drawing.Design.UITypeEditor))]
        public unsafe string SoundPak
        {
            get { return new String(Module.Action_PlaySoundEffect__getSoundPak(this.action)); }
            set { Module.Action_PlaySoundEffect__setSoundPak(this.action, Module.ConvertString(value)); }
        }

        public override unsafe void Serialize(IOStream* stream)
        {
            Module.ActionSystem__Action__serialize((TriggerAction*)this.action, stream);
        }

        public override unsafe void SetComments(string comments)
        {
            Module.ActionSystem__Action__setComments((TriggerAction*)this.action, Module.ConvertString(comments));
        }

        public override unsafe string GetComments()
        {
            return new String(Module.ActionSystem__Action__getComments((TriggerAction*)this.action));
        }

        /// <summary>
        /// Shared delay on the base action.
        /// </summary>
        public unsafe float DelayTime
        {
            get { return Module.ActionSystem__Action__getDelayTimeSecs((TriggerAction*)this.action); }
            set { Module.ActionSystem__Action__setDelayTimeSecs((TriggerAction*)this.action, value); }
        }
    }

    /// <summary>
    /// Wrapper for a native Action_Play3DSound that pairs a sound reference with an entity
    /// reference.
    /// </summary>
    public class ActionProperties_Play3DSound : ManagedActionProperties
    {
        public ActionProperties_Play3DSound(int selectionIndex, System.Windows.Forms.Form parent) : base(selectionIndex, parent)
        {
        }

        /// <summary>
        /// Typed pointer shared by the SoundPak and Entity accessors.
        /// </summary>
        unsafe GAME.Action_Play3DSound* action;

        public override unsafe GAME.TriggerAction* GetBaseAction()
        {
            return (TriggerAction*)action;
        }

        /// <summary>
        /// Same attach rule: release the old action, then store the new one after an unchecked
        /// downcast.
        /// </summary>
        public override unsafe void SetBaseAction(GAME.TriggerAction* newAction)
        {
            Module.ActionSystem__releaseTriggerAction((TriggerAction*)this.action);
            this.action = (Action_Play3DSound*)newAction;
        }

        public override unsafe void RemoveFromParent()
        {
            Module.ActionSystem__removeActionFromParent((TriggerAction*)this.action);
        }

        public override unsafe void MoveUpInParent()
        {
            Module.ActionSystem__moveActionUpInParent((TriggerAction*)this.action);
        }

        public override unsafe void MoveDownInParent()
        {
            Module.ActionSystem__moveActionDownInParent((TriggerAction*)this.action);
        }

        /// <summary>
        /// Set independently of Entity; changing one leaves the other unchanged in native code.
        /// </summary>
        [global::System.ComponentModel.EditorAttribute(typeof(AssetChooserCopy), typeof(global::System.Drawing.Design.UITypeEditor))]
        [global::System.ComponentModel.EditorAttribute(typeof(AssetChooserCopy), typeof(global::System.Drawing.Design.UITypeEditor))]
        public unsafe string SoundPak
        {
            get { return new String(Module.Action_Play3DSound__getSoundPak(this.action)); }
            set { Module.Action_Play3DSound__setSoundPak(this.action, Module.ConvertString(value)); }
        }

        /// <summary>
        /// Entity reference, also chosen through AssetChooserCopy and passed through ConvertString
        /// on write.
        /// </summary>
        [global::System.ComponentModel.EditorAttribute(typeof(AssetChooserCopy), typeof(global::System.Drawing.Design.UITypeEditor))]
        [global::System.ComponentModel.EditorAttribute(typeof(AssetChooserCopy), typeof(global::System.Drawing.Design.UITypeEditor))]
        public unsafe string Entity
        {
            get { return new String(Module.Action_Play3DSound__getEntity(this.action)); }
            set { Module.Action_Play3DSound__setEntity(this.action, Module.ConvertString(value)); }
        }

        public override unsafe void Serialize(IOStream* stream)
        {
            Module.ActionSystem__Action__serialize((TriggerAction*)this.action, stream);
        }

        public override unsafe void SetComments(string comments)
        {
            Module.ActionSystem__Action__setComments((TriggerAction*)this.action, Module.ConvertString(comments));
        }

        public override unsafe string GetComments()
        {
            return new String(Module.ActionSystem__Action__getComments((TriggerAction*)this.action));
        }

        /// <summary>
        /// Shared delay accessors.
        /// </summary>
        public unsafe float DelayTime
        {
            get { return Module.ActionSystem__Action__getDelayTimeSecs((TriggerAction*)this.action); }
            set { Module.ActionSystem__Action__setDelayTimeSecs((TriggerAction*)this.action, value); }
        }
    }

    /// <summary>
    /// Wrapper for a native Action_DebugText with a single free-text property.
    /// </summary>
    public class ActionProperties_DebugText : ManagedActionProperties
    {
        public ActionProperties_DebugText(int selectionIndex, System.Windows.Forms.Form parent) : base(selectionIndex, parent)
        {
        }

        /// <summary>
        /// Typed pointer for the DebugText accessors.
        /// </summary>
        unsafe GAME.Action_DebugText* action;

        public override unsafe GAME.TriggerAction* GetBaseAction()
        {
            return (TriggerAction*)action;
        }

        /// <summary>
        /// Releases before replacing and casts the incoming pointer to Action_DebugText* without a
        /// check.
        /// </summary>
        public override unsafe void SetBaseAction(GAME.TriggerAction* newAction)
        {
            Module.ActionSystem__releaseTriggerAction((TriggerAction*)this.action);
            this.action = (Action_DebugText*)newAction;
        }

        public override unsafe void RemoveFromParent()
        {
            Module.ActionSystem__removeActionFromParent((TriggerAction*)this.action);
        }

        public override unsafe void MoveUpInParent()
        {
            Module.ActionSystem__moveActionUpInParent((TriggerAction*)this.action);
        }

        public override unsafe void MoveDownInParent()
        {
            Module.ActionSystem__moveActionDownInParent((TriggerAction*)this.action);
        }

        /// <summary>
        /// Plain string with no editor attribute, so it is typed directly in a property grid; the
        /// getter returns a new managed copy each time.
        /// </summary>
        public unsafe string DebugText
        {
            get { return new String(Module.Action_DebugText__getDebugText(this.action)); }
            set { Module.Action_DebugText__setDebugText(this.action, Module.ConvertString(value)); }
        }

        public override unsafe void Serialize(IOStream* stream)
        {
            Module.ActionSystem__Action__serialize((TriggerAction*)this.action, stream);
        }

        public override unsafe void SetComments(string comments)
        {
            Module.ActionSystem__Action__setComments((TriggerAction*)this.action, Module.ConvertString(comments));
        }

        public override unsafe string GetComments()
        {
            return new String(Module.ActionSystem__Action__getComments((TriggerAction*)this.action));
        }

        /// <summary>
        /// Shared delay on the base action.
        /// </summary>
        public unsafe float DelayTime
        {
            get { return Module.ActionSystem__Action__getDelayTimeSecs((TriggerAction*)this.action); }
            set { Module.ActionSystem__Action__setDelayTimeSecs((TriggerAction*)this.action, value); }
        }
    }

    /// <summary>
    /// Wrapper for a native Action_UpdateMapMarker with a sound flag, a completion flag held as an
    /// integer natively, and two text tags.
    /// </summary>
    public class ActionProperties_UpdateMapMarker : ManagedActionProperties
    {
        public ActionProperties_UpdateMapMarker(int selectionIndex, System.Windows.Forms.Form parent) : base(selectionIndex, parent)
        {
        }

        /// <summary>
        /// Typed pointer for the UpdateMapMarker accessors.
        /// </summary>
        unsafe GAME.Action_UpdateMapMarker* action;

        public override unsafe GAME.TriggerAction* GetBaseAction()
        {
            return (TriggerAction*)action;
        }

        /// <summary>
        /// Release the held action, then store the new one after an unchecked downcast to
        /// Action_UpdateMapMarker*.
        /// </summary>
        public override unsafe void SetBaseAction(GAME.TriggerAction* newAction)
        {
            Module.ActionSystem__releaseTriggerAction((TriggerAction*)this.action);
            this.action = (Action_UpdateMapMarker*)newAction;
        }

        public override unsafe void RemoveFromParent()
        {
            Module.ActionSystem__removeActionFromParent((TriggerAction*)this.action);
        }

        public override unsafe void MoveUpInParent()
        {
            Module.ActionSystem__moveActionUpInParent((TriggerAction*)this.action);
        }

        public override unsafe void MoveDownInParent()
        {
            Module.ActionSystem__moveActionDownInParent((TriggerAction*)this.action);
        }

        /// <summary>
        /// Boolean that crosses the boundary directly as one byte, unlike DoCompleteBulletPoint
        /// below.
        /// </summary>
        public unsafe bool DoSound
        {
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            get { return Module.Action_UpdateMapMarker__getDoSound(this.action); }
            [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            set { Module.Action_UpdateMapMarker__setDoSound(this.action, value); }
        }

        /// <summary>
        /// The native side stores this flag as an integer, so the setter writes 1 for true and 0
        /// for false. The getter treats 0 as false and any other value as true. For example, a
        /// stored 2 reads as true, and writing that true back stores 1.
        /// </summary>
        public unsafe bool DoCompleteBulletPoint
        {
            [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            set { if (value) Module.Action_UpdateMapMarker__setDoBulletPointComplete(this.action, 1); else Module.Action_UpdateMapMarker__setDoBulletPointComplete(this.action, 0); }
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            get { return (Module.Action_UpdateMapMarker__getDoBulletPointComplete(this.action) == 0) ? false : true; }
        }

        /// <summary>
        /// Text tag copied into a new managed string on read; set independently of BulletPointTag.
        /// </summary>
        public unsafe string DescriptionTag
        {
            get { return new String(Module.Action_UpdateMapMarker__getDescriptionTag(this.action)); }
            set { Module.Action_UpdateMapMarker__setDescriptionTag(this.action, Module.ConvertString(value)); }
        }

        /// <summary>
        /// Second text tag, forwarded the same way. No check here ties it to DoCompleteBulletPoint.
        /// </summary>
        public unsafe string BulletPointTag
        {
            get { return new String(Module.Action_UpdateMapMarker__getBulletPointTag(this.action)); }
            set { Module.Action_UpdateMapMarker__setBulletPointTag(this.action, Module.ConvertString(value)); }
        }

        public override unsafe void Serialize(IOStream* stream)
        {
            Module.ActionSystem__Action__serialize((TriggerAction*)this.action, stream);
        }

        public override unsafe void SetComments(string comments)
        {
            Module.ActionSystem__Action__setComments((TriggerAction*)this.action, Module.ConvertString(comments));
        }

        public override unsafe string GetComments()
        {
            return new String(Module.ActionSystem__Action__getComments((TriggerAction*)this.action));
        }

        /// <summary>
        /// Shared delay accessors.
        /// </summary>
        public unsafe float DelayTime
        {
            get { return Module.ActionSystem__Action__getDelayTimeSecs((TriggerAction*)this.action); }
            set { Module.ActionSystem__Action__setDelayTimeSecs((TriggerAction*)this.action, value); }
        }
    }

    /// <summary>
    /// Wrapper for a native Action_ClearMapMarker whose only kind-specific value is a sound flag.
    /// </summary>
    public class ActionProperties_ClearMapMarker : ManagedActionProperties
    {
        public ActionProperties_ClearMapMarker(int selectionIndex, System.Windows.Forms.Form parent) : base(selectionIndex, parent)
        {
        }

        /// <summary>
        /// Typed pointer for the ClearMapMarker accessors.
        /// </summary>
        unsafe GAME.Action_ClearMapMarker* action;

        public override unsafe GAME.TriggerAction* GetBaseAction()
        {
            return (TriggerAction*)action;
        }

        /// <summary>
        /// Same release-then-assign order as the other wrappers, with an unchecked cast to
        /// Action_ClearMapMarker*.
        /// </summary>
        public override unsafe void SetBaseAction(GAME.TriggerAction* newAction)
        {
            Module.ActionSystem__releaseTriggerAction((TriggerAction*)this.action);
            this.action = (Action_ClearMapMarker*)newAction;
        }

        public override unsafe void RemoveFromParent()
        {
            Module.ActionSystem__removeActionFromParent((TriggerAction*)this.action);
        }

        public override unsafe void MoveUpInParent()
        {
            Module.ActionSystem__moveActionUpInParent((TriggerAction*)this.action);
        }

        public override unsafe void MoveDownInParent()
        {
            Module.ActionSystem__moveActionDownInParent((TriggerAction*)this.action);
        }

        /// <summary>
        /// Marshalled as a single byte like the matching flag on the UpdateMapMarker wrapper, but
        /// it reads and writes this action's own field.
        /// </summary>
        public unsafe bool DoSound
        {
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            get { return Module.Action_ClearMapMarker__getDoSound(this.action); }
            [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            set { Module.Action_ClearMapMarker__setDoSound(this.action, value); }
        }

        public override unsafe void Serialize(IOStream* stream)
        {
            Module.ActionSystem__Action__serialize((TriggerAction*)this.action, stream);
        }

        public override unsafe void SetComments(string comments)
        {
            Module.ActionSystem__Action__setComments((TriggerAction*)this.action, Module.ConvertString(comments));
        }

        public override unsafe string GetComments()
        {
            return new String(Module.ActionSystem__Action__getComments((TriggerAction*)this.action));
        }

        /// <summary>
        /// Shared delay on the base action, the last of the accessors that are identical across
        /// every wrapper here.
        /// </summary>
        public unsafe float DelayTime
        {
            get { return Module.ActionSystem__Action__getDelayTimeSecs((TriggerAction*)this.action); }
            set { Module.ActionSystem__Action__setDelayTimeSecs((TriggerAction*)this.action, value); }
        }
    }
}
