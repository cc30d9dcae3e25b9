/*
 * Routes script-side reads of StreamResult.ResponseStream to a native handler instead of
 * reflection. Register binds the parameterless getter to get_ResponseStream_0. That handler
 * replaces the receiver slot with the returned stream, handing back the script object when the
 * stream is a cross-binding adaptor.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    unsafe class Aliyun_OSS_Model_StreamResult_Binding
    {
        public unsafe static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
            MethodBase method;
            Type[] args;
            Type type = typeof(global::Aliyun.OSS.Model.StreamResult);
            args = new Type[]{};
            method = type.GetMethod("get_ResponseStream", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_ResponseStream_0);
        }


        /// <summary>
        /// The receiver sits in the single slot below esp, and the result replaces it, so the stack
        /// height is unchanged.
        /// </summary>
        static StackObject* get_ResponseStream_0(ILIntepreter __intp, StackObject* __esp,IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::Aliyun.OSS.Model.StreamResult instance_of_this_method = (global::Aliyun.OSS.Model.StreamResult)typeof(global::Aliyun.OSS.Model.StreamResult).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.ResponseStream;

            object obj_result_of_this_method = result_of_this_method;
            // A cross-binding adaptor is a host-side wrapper around a script-defined subclass. In
            // that case the wrapped ILInstance is pushed, so script code gets its own object back
            // rather than the wrapper. Any other value, including null, fails the is-check and is
            // pushed as it is.
            if(obj_result_of_this_method is CrossBindingAdaptorType)
            {    
                return ILIntepreter.PushObject(__ret, __mStack, ((CrossBindingAdaptorType)obj_result_of_this_method).ILInstance);
            }
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


    }
}
