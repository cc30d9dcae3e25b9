using System;
using System.Reflection;

namespace ILRuntime.Runtime.Generated
{
  internal partial class UnityEngine_UI_HorizontalOrVerticalLayoutGroup_Binding
  {
    public UnityEngine_UI_HorizontalOrVerticalLayoutGroup_Binding()
    {
    }

    /// <summary>
    /// On horizontal and vertical groups, spacing is a single float, unlike the Vector2 spacing of
    /// a grid, so set_spacing is matched on System.Single.
    /// </summary>
    public static unsafe void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
    {
      BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
      MethodBase method;
      Type[] param;
      Type type = typeof (UnityEngine.UI.HorizontalOrVerticalLayoutGroup);
      param = new Type[] {typeof (System.Single)};
      method = type.GetMethod("set_spacing", flag, (Binder) null, param, (ParameterModifier[]) null);
      app.RegisterCLRMethodRedirection(method, new ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate(UnityEngine_UI_HorizontalOrVerticalLayoutGroup_Binding.set_spacing_0));
      // set_spacing_0 and get_spacing_1 are referenced here but not defined in this part of the
      // class.
      param = new Type[0];
      method = type.GetMethod("get_spacing", flag, (Binder) null, param, (ParameterModifier[]) null);
      app.RegisterCLRMethodRedirection(method, new ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate(UnityEngine_UI_HorizontalOrVerticalLayoutGroup_Binding.get_spacing_1));
    }
  }
}
