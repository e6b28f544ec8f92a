/*
 * Resolves a type from an offset token in the manifest module and sets each public field to a
 * delegate for a method resolved from that field's token.
 */
using System;
using System.Reflection;

internal class QueueSetterManager
{
    internal static Module module;

    static QueueSetterManager()
    {
        module = typeof(QueueSetterManager).Assembly.ManifestModule;
    }

    /// <summary>
    /// 按类型令牌把委托字段绑定到对应方法
    /// </summary>
    /// <param name="typeToken">类型令牌偏移</param>
    internal static void InitializeDelegates(int typeToken)
    {
        Type type = module.ResolveType(33554432 + typeToken);
        foreach (FieldInfo fieldInfo in type.GetFields())
        {
            MethodInfo method = (MethodInfo)module.ResolveMethod(fieldInfo.MetadataToken + 100663296);
            // The resolved type serves as the delegate type, so it must derive from Delegate.
            fieldInfo.SetValue(null, Delegate.CreateDelegate(type, method));
        }
    }

    internal delegate void EventRequestMapper(object o);
}
