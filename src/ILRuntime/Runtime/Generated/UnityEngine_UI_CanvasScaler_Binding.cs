/*
 * Sends the CanvasScaler.screenMatchMode setter to a native handler so interpreted code can assign
 * it on a real CanvasScaler. Register binds the exact set_screenMatchMode(ScreenMatchMode)
 * accessor to set_screenMatchMode_0. That handler reads the mode and the target scaler from the
 * interpreter stack, assigns the property, and pops both slots.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace ILRuntime.Runtime.Generated
{
  internal class UnityEngine_UI_CanvasScaler_Binding
  {
    public UnityEngine_UI_CanvasScaler_Binding()
    {
    }

    public static unsafe void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
    {
      BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
      MethodBase method;
      Type[] param;
      Type type = typeof (UnityEngine.UI.CanvasScaler);
      // Only the setter is bound here, and the nested enum type is the single parameter that
      // selects it.
      param = new Type[] {typeof (UnityEngine.UI.CanvasScaler.ScreenMatchMode)};
      method = type.GetMethod("set_screenMatchMode", flag, (Binder) null, param, (ParameterModifier[]) null);
      app.RegisterCLRMethodRedirection(method, new ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate(UnityEngine_UI_CanvasScaler_Binding.set_screenMatchMode_0));
    }

    private static unsafe ILRuntime.Runtime.Stack.StackObject* set_screenMatchMode_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
    {
      ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
      ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
      ILRuntime.Runtime.Stack.StackObject* __ret;
      // The setter returns void, so the new stack top is the slot that held the scaler, which
      // drops both operands.
      __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
      ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
      UnityEngine.UI.CanvasScaler.ScreenMatchMode value;
      // CheckCLRTypes adapts the raw stack value to ScreenMatchMode before the unboxing cast. The
      // value is read first because the last argument sits on top of the stack.
      value = (UnityEngine.UI.CanvasScaler.ScreenMatchMode) ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof (UnityEngine.UI.CanvasScaler.ScreenMatchMode), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
      __intp.Free(ptr_of_this_method);
      ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
      UnityEngine.UI.CanvasScaler instance_of_this_method;
      instance_of_this_method = (UnityEngine.UI.CanvasScaler) ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof (UnityEngine.UI.CanvasScaler), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
      __intp.Free(ptr_of_this_method);
      // The scaler was read from the lower slot, esp minus 2, after the argument's slot was
      // already freed.
      instance_of_this_method.screenMatchMode = value;
      return __ret;
    }
  }
}
