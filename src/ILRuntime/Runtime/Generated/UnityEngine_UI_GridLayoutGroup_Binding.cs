/*
 * Lets interpreted code read and write GridLayoutGroup's cellSize and read its spacing, by sending
 * the property accessors to native handlers. Register resolves each accessor from its exact
 * parameter list and ties it to a numbered handler. The setter pops a Vector2 and the grid from
 * the interpreter stack and assigns the value. Each getter pops the grid and pushes the Vector2
 * result into the same slot, so the stack depth matches a normal property read.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace ILRuntime.Runtime.Generated
{
  internal class UnityEngine_UI_GridLayoutGroup_Binding
  {
    public UnityEngine_UI_GridLayoutGroup_Binding()
    {
    }

    public static unsafe void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
    {
      // DeclaredOnly confines the lookups to accessors that GridLayoutGroup declares itself.
      BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
      MethodBase method;
      Type[] param;
      Type type = typeof (UnityEngine.UI.GridLayoutGroup);
      // set_cellSize is matched by its single Vector2 parameter; the getters below use an empty
      // list.
      param = new Type[] {typeof (UnityEngine.Vector2)};
      method = type.GetMethod("set_cellSize", flag, (Binder) null, param, (ParameterModifier[]) null);
      app.RegisterCLRMethodRedirection(method, new ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate(UnityEngine_UI_GridLayoutGroup_Binding.set_cellSize_0));
      param = new Type[0];
      method = type.GetMethod("get_cellSize", flag, (Binder) null, param, (ParameterModifier[]) null);
      app.RegisterCLRMethodRedirection(method, new ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate(UnityEngine_UI_GridLayoutGroup_Binding.get_cellSize_1));
      param = new Type[0];
      // Only the spacing getter is registered, so this binding does not redirect script
      // assignments to spacing.
      method = type.GetMethod("get_spacing", flag, (Binder) null, param, (ParameterModifier[]) null);
      app.RegisterCLRMethodRedirection(method, new ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate(UnityEngine_UI_GridLayoutGroup_Binding.get_spacing_2));
    }

    /// <summary>
    /// Handles grid.cellSize = value, with the grid at esp minus 2 and the Vector2 at esp minus 1.
    /// </summary>
    private static unsafe ILRuntime.Runtime.Stack.StackObject* set_cellSize_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
    {
      ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
      ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
      ILRuntime.Runtime.Stack.StackObject* __ret;
      // The returned pointer is where the grid sat, so after the call both operands are gone and
      // nothing replaces them.
      __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
      ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
      UnityEngine.Vector2 value;
      // The argument is on top, so it is read and freed before the instance slot below it.
      value = (UnityEngine.Vector2) ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof (UnityEngine.Vector2), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
      __intp.Free(ptr_of_this_method);
      ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
      UnityEngine.UI.GridLayoutGroup instance_of_this_method;
      instance_of_this_method = (UnityEngine.UI.GridLayoutGroup) ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof (UnityEngine.UI.GridLayoutGroup), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
      __intp.Free(ptr_of_this_method);
      // Vector2 is a struct, so the grid receives the copy that was unboxed from the stack value.
      instance_of_this_method.cellSize = value;
      return __ret;
    }

    /// <summary>
    /// Getter with one operand: the result replaces the grid in its slot.
    /// </summary>
    private static unsafe ILRuntime.Runtime.Stack.StackObject* get_cellSize_1(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
    {
      ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
      ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
      ILRuntime.Runtime.Stack.StackObject* __ret;
      __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
      ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
      UnityEngine.UI.GridLayoutGroup instance_of_this_method;
      instance_of_this_method = (UnityEngine.UI.GridLayoutGroup) ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof (UnityEngine.UI.GridLayoutGroup), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
      __intp.Free(ptr_of_this_method);
      // Vector2 is a value type, so the script gets a copy. Changing that copy does not alter the
      // grid until it is assigned back through set_cellSize.
      UnityEngine.Vector2 result_of_this_method = instance_of_this_method.cellSize;
      return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
    }

    /// <summary>
    /// Reads spacing with the same slot pattern as get_cellSize_1: __ret equals the instance slot
    /// at esp minus 1.
    /// </summary>
    private static unsafe ILRuntime.Runtime.Stack.StackObject* get_spacing_2(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
    {
      ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
      ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
      ILRuntime.Runtime.Stack.StackObject* __ret;
      __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
      ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
      UnityEngine.UI.GridLayoutGroup instance_of_this_method;
      instance_of_this_method = (UnityEngine.UI.GridLayoutGroup) ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof (UnityEngine.UI.GridLayoutGroup), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
      __intp.Free(ptr_of_this_method);
      UnityEngine.Vector2 result_of_this_method = instance_of_this_method.spacing;
      // The Vector2 is pushed where the grid reference was, and the returned pointer is the new
      // stack top.
      return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
    }
  }
}
