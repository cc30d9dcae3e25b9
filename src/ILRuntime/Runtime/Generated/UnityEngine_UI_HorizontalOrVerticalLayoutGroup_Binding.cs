/*
 * Lets interpreted scripts read and write the spacing property of HorizontalOrVerticalLayoutGroup,
 * a single float. Register looks up each accessor by exact signature and sends it to a native
 * handler. The setter handler pops the float and the group from the interpreter stack. The getter
 * pops the group and pushes the float into the slot it freed.
 */
using System;
using System.Reflection;

namespace ILRuntime.Runtime.Generated
{
  internal partial class UnityEngine_UI_HorizontalOrVerticalLayoutGroup_Binding
  {
    public UnityEngine_UI_HorizontalOrVerticalLayoutGroup_Binding()
    {
    }

    public static unsafe void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
    {
      // DeclaredOnly restricts the lookups to accessors that HorizontalOrVerticalLayoutGroup
      // declares itself.
      BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
      MethodBase method;
      Type[] param;
      Type type = typeof (UnityEngine.UI.HorizontalOrVerticalLayoutGroup);
      // System.Single selects the float setter; the getter below is matched with an empty
      // parameter list.
      param = new Type[] {typeof (System.Single)};
      method = type.GetMethod("set_spacing", flag, (Binder) null, param, (ParameterModifier[]) null);
      app.RegisterCLRMethodRedirection(method, new ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate(UnityEngine_UI_HorizontalOrVerticalLayoutGroup_Binding.set_spacing_0));
      param = new Type[0];
      method = type.GetMethod("get_spacing", flag, (Binder) null, param, (ParameterModifier[]) null);
      app.RegisterCLRMethodRedirection(method, new ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate(UnityEngine_UI_HorizontalOrVerticalLayoutGroup_Binding.get_spacing_1));
    }

    /// <summary>
    /// Setter layout: the group is at esp minus 2 and the float value at esp minus 1; both are
    /// consumed and nothing is pushed.
    /// </summary>
    private static unsafe ILRuntime.Runtime.Stack.StackObject* set_spacing_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
    {
      ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
      ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
      // The setter returns void, so the new stack top is the group's slot, two below __esp.
      ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);

      ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
      // CheckCLRTypes adapts the raw stack value to Single before the unboxing cast to float. The
      // value is read first because it is on top of the stack.
      System.Single value = (System.Single) ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof (System.Single), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
      __intp.Free(ptr_of_this_method);

      ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
      UnityEngine.UI.HorizontalOrVerticalLayoutGroup instance_of_this_method = (UnityEngine.UI.HorizontalOrVerticalLayoutGroup) ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof (UnityEngine.UI.HorizontalOrVerticalLayoutGroup), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
      __intp.Free(ptr_of_this_method);

      // The float is assigned through the property, so the group's own setter runs.
      instance_of_this_method.spacing = value;
      return __ret;
    }

    /// <summary>
    /// Getter handler: it takes only the group instance from the stack.
    /// </summary>
    private static unsafe ILRuntime.Runtime.Stack.StackObject* get_spacing_1(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
    {
      ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
      ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
      // One operand goes in and one comes out: the float result is written where the group
      // reference was.
      ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

      ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
      UnityEngine.UI.HorizontalOrVerticalLayoutGroup instance_of_this_method = (UnityEngine.UI.HorizontalOrVerticalLayoutGroup) ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof (UnityEngine.UI.HorizontalOrVerticalLayoutGroup), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
      __intp.Free(ptr_of_this_method);

      var result_of_this_method = instance_of_this_method.spacing;
      // PushObject returns the slot above __ret, so the caller's stack has the same depth as
      // before the call.
      return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
    }
  }
}
