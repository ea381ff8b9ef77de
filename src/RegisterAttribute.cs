/*
 * Registers with an Autofac builder each type in an assembly that carries this attribute; setting
 * Singleton makes the container hand out one shared instance.
 */
using Autofac;
using System;
using System.Reflection;

namespace SRCopyMapPlayer
{
    public class RegisterAttribute : Attribute
    {
        public bool Singleton { get; set; }

        public static void RegisterTypes(ContainerBuilder builder, Assembly assembly)
        {
            foreach (var type in assembly.GetTypes())
            {
                var attribute = type.GetCustomAttribute<RegisterAttribute>();
                if (attribute == null)
                    continue;
                // The type is registered only under its interfaces, so resolving the concrete
                // class itself fails.
                var registration = builder.RegisterType(type).AsImplementedInterfaces();
                if (attribute.Singleton)
                    registration.SingleInstance();
            }
        }
    }
}
