/*
 * Sends the static GraphicRegistry.UnregisterGraphicForCanvas(Canvas, Graphic) call from
 * interpreted code to the native method. Register finds the method by its exact two-parameter
 * signature and binds it to UnregisterGraphicForCanvas_0. That handler pops both arguments off the
 * interpreter stack and calls through with them.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace ILRuntime.Runtime.Generated
{
  internal class UnityEngine_UI_GraphicRegistry_Binding
  {
    public UnityEngine_UI_GraphicRegistry_Binding()
    {
    }

    public static unsafe void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
    {
      BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
      MethodBase method;
      Type[] param;
      Type type = typeof (UnityEngine.UI.GraphicRegistry);
      param = new Type[] {typeof (UnityEngine.Canvas), typeof (UnityEngine.UI.Graphic)};
      method = type.GetMethod("UnregisterGraphicForCanvas", flag, (Binder) null, param, (ParameterModifier[]) null);
      app.RegisterCLRMethodRedirection(method, new ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate(UnityEngine_UI_GraphicRegistry_Binding.UnregisterGraphicForCanvas_0));
    }

    private static unsafe ILRuntime.Runtime.Stack.StackObject* UnregisterGraphicForCanvas_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
    {
      ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
      ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
      ILRuntime.Runtime.Stack.StackObject* __ret;
      // This is a static call with two arguments and no instance: the canvas is at esp minus 2 and
      // the graphic at esp minus 1. The method returns void, so returning esp minus 2 removes
      // both.
      __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
      ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
      UnityEngine.UI.Graphic graphic;
      // Arguments come off the stack in reverse order, so the last parameter, graphic, is read
      // before the canvas.
      graphic = (UnityEngine.UI.Graphic) ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof (UnityEngine.UI.Graphic), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
      __intp.Free(ptr_of_this_method);
      ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
      UnityEngine.Canvas c;
      c = (UnityEngine.Canvas) ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof (UnityEngine.Canvas), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
      __intp.Free(ptr_of_this_method);
      // The arguments are passed back in declared order, canvas first, which matches the signature
      // used in Register.
      UnityEngine.UI.GraphicRegistry.UnregisterGraphicForCanvas(c, graphic);
      return __ret;
    }
  }
}
