/*
 * Stands in for the type description of TAbstract, reporting and creating TBase in its place while
 * passing every other request on unchanged.
 */
using System;
using System.ComponentModel;

namespace JalviLia.JalviLia.Base.Forms
{
  public class AbstractControlDescriptionProvider<TAbstract, TBase> : TypeDescriptionProvider
  {
    /// <summary>
    /// Chains to the provider already registered for TAbstract, so any call not overridden here
    /// falls through to it.
    /// </summary>
    public AbstractControlDescriptionProvider()
      : base(TypeDescriptor.GetProvider(typeof(TAbstract)))
    {
    }

    public override Type GetReflectionType(Type objectType, object instance)
    {
      if (objectType == typeof(TAbstract))
      {
        return typeof(TBase);
      }
      return base.GetReflectionType(objectType, instance);
    }

    public override object CreateInstance(IServiceProvider provider, Type objectType, Type[] argTypes, object[] args)
    {
      if (objectType == typeof(TAbstract))
      {
        // Swapping the type before delegating means a request for TAbstract yields a TBase
        // instance.
        objectType = typeof(TBase);
      }
      return base.CreateInstance(provider, objectType, argTypes, args);
    }
  }
}
