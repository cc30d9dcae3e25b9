/*
 * Lets interpreted scripts read and write the sprite of a UnityEngine.UI.BaseImage by sending the
 * property's two accessors to native handlers. Register must run on the AppDomain before script
 * code uses these accessors. It finds each accessor by reflection from its exact parameter list
 * and maps it to one of the static handlers. Each handler takes its operands off the interpreter's
 * evaluation stack, calls the real property on the CLR object, and returns the new stack top.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace ILRuntime.Runtime.Generated
{
  internal class UnityEngine_UI_BaseImage_Binding
  {
    public UnityEngine_UI_BaseImage_Binding()
    {
    }

    public static unsafe void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
    {
      // DeclaredOnly limits the lookup to members declared on BaseImage itself, so an accessor
      // inherited from a base class is not found here.
      BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
      MethodBase method;
      Type[] param;
      Type type = typeof (UnityEngine.UI.BaseImage);
      param = new Type[] {typeof (UnityEngine.Sprite)};
      // The parameter array must match the setter's signature exactly, because GetMethod returns
      // null when no declared public method matches.
      method = type.GetMethod("set_sprite", flag, (Binder) null, param, (ParameterModifier[]) null);
      app.RegisterCLRMethodRedirection(method, new ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate(UnityEngine_UI_BaseImage_Binding.set_sprite_0));
      param = new Type[0];
      method = type.GetMethod("get_sprite", flag, (Binder) null, param, (ParameterModifier[]) null);
      app.RegisterCLRMethodRedirection(method, new ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate(UnityEngine_UI_BaseImage_Binding.get_sprite_1));
    }

    /// <summary>
    /// Setter call layout: the instance sits two slots below __esp and the new sprite one slot
    /// below, so the handler consumes both and pushes nothing back.
    /// </summary>
    private static unsafe ILRuntime.Runtime.Stack.StackObject* set_sprite_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
    {
      ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
      ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
      ILRuntime.Runtime.Stack.StackObject* __ret;
      // The setter returns void, so returning esp minus 2 pops both the instance and the argument.
      __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
      ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
      UnityEngine.Sprite value;
      value = (UnityEngine.Sprite) ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof (UnityEngine.Sprite), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
      // The sprite is already held in value, so freeing its slot loses nothing; the argument is
      // read first because it is on top of the stack.
      __intp.Free(ptr_of_this_method);
      ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
      UnityEngine.UI.BaseImage instance_of_this_method;
      instance_of_this_method = (UnityEngine.UI.BaseImage) ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof (UnityEngine.UI.BaseImage), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
      __intp.Free(ptr_of_this_method);
      instance_of_this_method.sprite = value;
      return __ret;
    }

    private static unsafe ILRuntime.Runtime.Stack.StackObject* get_sprite_1(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
    {
      ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
      ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
      ILRuntime.Runtime.Stack.StackObject* __ret;
      // A getter takes only the instance, so __ret and ptr_of_this_method point at the same slot
      // and the result replaces the instance there.
      __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
      ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
      UnityEngine.UI.BaseImage instance_of_this_method;
      instance_of_this_method = (UnityEngine.UI.BaseImage) ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof (UnityEngine.UI.BaseImage), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
      __intp.Free(ptr_of_this_method);
      UnityEngine.Sprite result_of_this_method = instance_of_this_method.sprite;
      // PushObject stores the sprite in the __ret slot and returns the pointer above it as the new
      // stack top, which leaves one value on the stack.
      return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
    }
  }
}
