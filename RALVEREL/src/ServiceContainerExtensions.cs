/*
 * Returns the container's instance of a view model, or creates one when Resolve yields null, so
 * later calls get the same instance.
 */
using Loxodon.Framework.Services;

public static class ServiceContainerExtensions
{
    /// <summary>
    /// 根据类型自动创建实例缓存，如果缓存中不存在
    /// 创建后注册到服务容器，并执行Initialize方法
    /// </summary>
    /// <typeparam name="T">实例类型，必须继承DisposableViewModel，且有一个无参的构造函数</typeparam>
    /// <param name="self">服务容器</param>
    /// <returns>返回实例</returns>
    public static T GetOrCreate<T>(this IServiceContainer self) where T : DisposableViewModel, new()
    {
        T service = self.Resolve<T>();
        if (service != null) return service;

        service = new T();
        // Registration comes before Initialize, so code run by Initialize can already resolve this
        // instance.
        self.Register(service);
        service.Initialize(self);
        return service;
    }
}
