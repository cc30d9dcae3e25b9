/*
 * Sends the color property, several read-only getters and the SetAllDirty call of
 * UnityEngine.UI.Graphic to native handlers, so interpreted code acts directly on real Graphic
 * objects. Register looks up each accessor by reflection from an exact parameter list, most of
 * them empty, and maps it to a numbered handler. The numbers follow registration order, not their
 * order in the class. Every handler reads the Graphic instance from the interpreter stack and
 * frees that slot before calling the member. Getters push their result into the instance's slot,
 * while the setter and SetAllDirty only pop.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace ILRuntime.Runtime.Generated
{
  internal partial class UnityEngine_UI_Graphic_Binding
  {
    public UnityEngine_UI_Graphic_Binding()
    {
    }

    public static unsafe void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
    {
      // DeclaredOnly means only members declared on Graphic itself are found, and each GetMethod
      // returns null if its exact signature is not declared there.
      BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
      MethodBase method;
      Type[] param;
      Type type = typeof (UnityEngine.UI.Graphic);
      param = new Type[] {typeof (UnityEngine.Color)};
      method = type.GetMethod("set_color", flag, (Binder) null, param, (ParameterModifier[]) null);
      app.RegisterCLRMethodRedirection(method, new ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate(UnityEngine_UI_Graphic_Binding.set_color_0));
      // An empty Type array selects the parameterless overload, which is how each getter and
      // SetAllDirty is matched.
      param = new Type[0];
      method = type.GetMethod("get_rectTransform", flag, (Binder) null, param, (ParameterModifier[]) null);
      app.RegisterCLRMethodRedirection(method, new ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate(UnityEngine_UI_Graphic_Binding.get_rectTransform_1));
      param = new Type[0];
      method = type.GetMethod("get_raycastTarget", flag, (Binder) null, param, (ParameterModifier[]) null);
      app.RegisterCLRMethodRedirection(method, new ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate(UnityEngine_UI_Graphic_Binding.get_raycastTarget_2));
      param = new Type[0];
      method = type.GetMethod("SetAllDirty", flag, (Binder) null, param, (ParameterModifier[]) null);
      app.RegisterCLRMethodRedirection(method, new ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate(UnityEngine_UI_Graphic_Binding.SetAllDirty_3));
      param = new Type[0];
      method = type.GetMethod("get_canvas", flag, (Binder) null, param, (ParameterModifier[]) null);
      app.RegisterCLRMethodRedirection(method, new ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate(UnityEngine_UI_Graphic_Binding.get_canvas_4));
      param = new Type[0];
      method = type.GetMethod("get_color", flag, (Binder) null, param, (ParameterModifier[]) null);
      app.RegisterCLRMethodRedirection(method, new ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate(UnityEngine_UI_Graphic_Binding.get_color_5));
      param = new Type[0];
      method = type.GetMethod("get_mainTexture", flag, (Binder) null, param, (ParameterModifier[]) null);
      app.RegisterCLRMethodRedirection(method, new ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate(UnityEngine_UI_Graphic_Binding.get_mainTexture_6));
    }

    /// <summary>
    /// Handles graphic.color = value: the instance occupies esp minus 2 and the Color argument esp
    /// minus 1.
    /// </summary>
    private static unsafe ILRuntime.Runtime.Stack.StackObject* set_color_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
    {
      ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
      ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
      ILRuntime.Runtime.Stack.StackObject* __ret;
      // Two operands go in and nothing comes out, so the caller's stack top drops back to the
      // instance's slot.
      __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
      ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
      UnityEngine.Color value;
      // Color is a struct, so the cast unboxes a local copy of the stack value before its slot is
      // freed.
      value = (UnityEngine.Color) ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof (UnityEngine.Color), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
      __intp.Free(ptr_of_this_method);
      ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
      UnityEngine.UI.Graphic instance_of_this_method;
      instance_of_this_method = (UnityEngine.UI.Graphic) ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof (UnityEngine.UI.Graphic), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
      __intp.Free(ptr_of_this_method);
      // Assigning through the property runs Graphic's own color setter on the native object.
      instance_of_this_method.color = value;
      return __ret;
    }

    /// <summary>
    /// Getter handler: one operand goes in and one result comes out, in the same slot.
    /// </summary>
    private static unsafe ILRuntime.Runtime.Stack.StackObject* get_rectTransform_1(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
    {
      ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
      ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
      ILRuntime.Runtime.Stack.StackObject* __ret;
      // __ret and ptr_of_this_method both point at esp minus 1, so the returned RectTransform
      // overwrites the instance slot that has just been freed.
      __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
      ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
      UnityEngine.UI.Graphic instance_of_this_method;
      instance_of_this_method = (UnityEngine.UI.Graphic) ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof (UnityEngine.UI.Graphic), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
      __intp.Free(ptr_of_this_method);
      UnityEngine.RectTransform result_of_this_method = instance_of_this_method.rectTransform;
      // PushObject stores the reference in __ret and returns the slot above it as the new stack
      // top.
      return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
    }

    /// <summary>
    /// Handles the void SetAllDirty call, which takes only the instance.
    /// </summary>
    private static unsafe ILRuntime.Runtime.Stack.StackObject* SetAllDirty_3(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
    {
      ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
      ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
      ILRuntime.Runtime.Stack.StackObject* __ret;
      // SetAllDirty returns void, so returning esp minus 1 pops the instance and leaves nothing in
      // its place.
      __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
      ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
      UnityEngine.UI.Graphic instance_of_this_method;
      instance_of_this_method = (UnityEngine.UI.Graphic) ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof (UnityEngine.UI.Graphic), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
      __intp.Free(ptr_of_this_method);
      instance_of_this_method.SetAllDirty();
      return __ret;
    }

    /// <summary>
    /// Returns graphic.canvas with the same pattern as get_rectTransform_1: it reads one slot and
    /// pushes the result in place.
    /// </summary>
    private static unsafe ILRuntime.Runtime.Stack.StackObject* get_canvas_4(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
    {
      ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
      ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
      ILRuntime.Runtime.Stack.StackObject* __ret;
      __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
      ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
      UnityEngine.UI.Graphic instance_of_this_method;
      instance_of_this_method = (UnityEngine.UI.Graphic) ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof (UnityEngine.UI.Graphic), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
      __intp.Free(ptr_of_this_method);
      UnityEngine.Canvas result_of_this_method = instance_of_this_method.canvas;
      return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
    }

    /// <summary>
    /// Reads graphic.color and puts the Color into the instance's slot, so the call leaves the
    /// stack depth unchanged.
    /// </summary>
    private static unsafe ILRuntime.Runtime.Stack.StackObject* get_color_5(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
    {
      ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
      ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
      ILRuntime.Runtime.Stack.StackObject* __ret;
      __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
      ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
      UnityEngine.UI.Graphic instance_of_this_method;
      instance_of_this_method = (UnityEngine.UI.Graphic) ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof (UnityEngine.UI.Graphic), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
      __intp.Free(ptr_of_this_method);
      UnityEngine.Color result_of_this_method = instance_of_this_method.color;
      return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
    }

    /// <summary>
    /// Reads graphic.mainTexture the same way; the result is typed as the base Texture class.
    /// </summary>
    private static unsafe ILRuntime.Runtime.Stack.StackObject* get_mainTexture_6(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
    {
      ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
      ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
      ILRuntime.Runtime.Stack.StackObject* __ret;
      __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
      ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
      UnityEngine.UI.Graphic instance_of_this_method;
      instance_of_this_method = (UnityEngine.UI.Graphic) ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof (UnityEngine.UI.Graphic), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
      __intp.Free(ptr_of_this_method);
      UnityEngine.Texture result_of_this_method = instance_of_this_method.mainTexture;
      return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
    }

    /// <summary>
    /// Register binds this handler third even though it comes last here, and the suffix 2 is what
    /// ties it to that registration.
    /// </summary>
    private static unsafe ILRuntime.Runtime.Stack.StackObject* get_raycastTarget_2(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
    {
      ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
      ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
      // As in the other getters, __ret is esp minus 1, the slot that holds the instance.
      ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

      ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
      UnityEngine.UI.Graphic instance_of_this_method = (UnityEngine.UI.Graphic) ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof (UnityEngine.UI.Graphic), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
      __intp.Free(ptr_of_this_method);

      // The bool result goes to PushObject like the reference results, so it takes the single slot
      // the instance held.
      var result_of_this_method = instance_of_this_method.raycastTarget;
      return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
    }
  }
}
