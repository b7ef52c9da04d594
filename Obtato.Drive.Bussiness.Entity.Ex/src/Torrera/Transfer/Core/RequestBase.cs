/*
 * Carries a service request as a component name plus a parameter of any type; RequestContainer<T>
 * gives that parameter a typed, serialized face over the untyped slot in RequestBase.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Torrera.Transfer.Core
{
    /// <summary>
    /// KnownType names each closed container the DataContract serializer may meet where a
    /// RequestBase is declared; a container with any other T is rejected by the serializer until it
    /// is listed here.
    /// </summary>
    [DataContract]
    [KnownType(typeof(RequestContainer<Obtato.Drive.Bussiness.Entity.Ex.Plain.FileParam>))]
    [KnownType(typeof(RequestContainer<Obtato.Drive.Bussiness.Entity.Ex.Tracking.FileInfoBase>))]
    [KnownType(typeof(RequestContainer<bool>))]
    [KnownType(typeof(RequestContainer<Obtato.Drive.Bussiness.Entity.Ex.Plain.AuthenticationInfo>))]
    [KnownType(typeof(RequestContainer<List<Obtato.Drive.Bussiness.Entity.Ex.Tracking.FileInfoBase>>))]
    public class RequestBase
    {
        [DataMember]
        public string Component { get; set; }

        public object Parameter { get; set; }

        public RequestBase()
        { }

        public RequestBase(string component)
        {
            Component = component;
        }
    }

    [DataContract]
    public class RequestContainer<T>:RequestBase
    {
        [DataMember]
        public new T Parameter
        {
            get
            {
                // The value lives in the base's object slot, so RequestBase.Parameter returns the
                // same value, boxed if T is a value type such as bool.
                return (T)base.Parameter;
            }
            set
            {
                base.Parameter = value;
            }
        }

        public RequestContainer()
        { }

        public RequestContainer(string component):base(component)
        {
        }
    }
}
