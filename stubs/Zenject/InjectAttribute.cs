// Stands in for Zenject: imported by two screens whose [Inject] binds to the game's own DependencyInjector attribute.
using System;

namespace Zenject
{
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property | AttributeTargets.Method)]
    public class InjectAttribute : Attribute
    {
    }
}
