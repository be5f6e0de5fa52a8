/*
 * Creates SignalR hubs by asking the dependency container first, and builds them with the
 * parameterless constructor when the container returns null.
 */
using System;
using Jalnotec.Common.Dependencies;
using Microsoft.AspNet.SignalR.Hubs;

namespace Jalnotec.Admin
{
    public class UnityHubActivator : IHubActivator
    {
        public IHub Create(HubDescriptor descriptor)
        {
            if (descriptor == null)
            {
                throw new ArgumentNullException(nameof(descriptor));
            }

            if (descriptor.HubType == null)
            {
                return null;
            }

            // The "as" cast turns a resolved object that is not an IHub into null instead of
            // throwing.
            return (DependencyLocator.Current.GetInstance(descriptor.HubType) ?? Activator.CreateInstance(descriptor.HubType)) as IHub;
        }
    }
}
