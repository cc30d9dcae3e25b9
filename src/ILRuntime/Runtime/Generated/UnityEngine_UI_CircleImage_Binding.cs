/*
 * Registers a factory so the interpreter can build CircleImage arrays natively, calling the lambda
 * with the requested length s.
 */
using System;

namespace ILRuntime.Runtime.Generated
{
  internal class UnityEngine_UI_CircleImage_Binding
  {
    public UnityEngine_UI_CircleImage_Binding()
    {
    }

    public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
    {
      Type type = typeof (UnityEngine.UI.CircleImage);
      app.RegisterCLRCreateArrayInstance(type, s => new UnityEngine.UI.CircleImage[s]);
    }
  }
}
