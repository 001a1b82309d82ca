// Small working replacement for Zenject (served by no registry), written from its callers:
// bindings, constructor injection, [Inject] members and installers.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

namespace Zenject
{
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Field | AttributeTargets.Property)]
    public class InjectAttribute : Attribute
    {
    }

    public abstract class MonoInstaller : MonoBehaviour
    {
        [Inject]
        protected DiContainer Container { get; private set; }

        public abstract void InstallBindings();
    }

    internal class Binding
    {
        internal Type Concrete { get; set; }
        internal bool FromHierarchy { get; set; }
        internal bool Single { get; set; }
        internal object[] Arguments { get; set; } = new object[0];
        internal object Instance { get; set; }
    }

    public class ConcreteBinder<TContract>
    {
        private readonly Binding binding;

        internal ConcreteBinder(Binding binding)
        {
            this.binding = binding;
        }

        public ConcreteBinder<TContract> To<TConcrete>() where TConcrete : TContract
        {
            binding.Concrete = typeof(TConcrete);
            return this;
        }

        public ConcreteBinder<TContract> FromComponentInHierarchy()
        {
            binding.FromHierarchy = true;
            return this;
        }

        public ConcreteBinder<TContract> AsSingle()
        {
            binding.Single = true;
            return this;
        }

        public ConcreteBinder<TContract> AsTransient()
        {
            binding.Single = false;
            return this;
        }

        public ConcreteBinder<TContract> WithArguments(params object[] arguments)
        {
            binding.Arguments = arguments;
            return this;
        }
    }

    public class DiContainer
    {
        private readonly Dictionary<Type, Binding> bindings = new Dictionary<Type, Binding>();

        public DiContainer()
        {
            bindings[typeof(DiContainer)] = new Binding { Concrete = typeof(DiContainer), Single = true, Instance = this };
        }

        public ConcreteBinder<TContract> Bind<TContract>()
        {
            Binding binding = new Binding { Concrete = typeof(TContract) };
            // A second Bind of the same contract replaces the first here, unlike Zenject, which
            // keeps both bindings and then fails when asked to resolve a single instance.
            bindings[typeof(TContract)] = binding;
            return new ConcreteBinder<TContract>(binding);
        }

        public TContract Resolve<TContract>() => (TContract)Resolve(typeof(TContract));

        public object Resolve(Type contract)
        {
            if (!bindings.TryGetValue(contract, out Binding binding))
            {
                // An unbound contract throws InvalidOperationException here, where Zenject throws
                // its own ZenjectException.
                throw new InvalidOperationException($"Unable to resolve '{contract.FullName}': it is not bound.");
            }
            if (binding.Instance != null)
            {
                return binding.Instance;
            }
            object instance = binding.FromHierarchy ? FindInHierarchy(binding.Concrete) : Instantiate(binding.Concrete, binding.Arguments);
            if (binding.Single)
            {
                binding.Instance = instance;
            }
            return instance;
        }

        // Fills the [Inject] fields and properties of the object, then calls its [Inject] methods.
        public void Inject(object injectable)
        {
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            List<MethodInfo> methods = new List<MethodInfo>();
            for (Type type = injectable.GetType(); type != null; type = type.BaseType)
            {
                foreach (FieldInfo field in type.GetFields(flags).Where(IsInjected))
                {
                    field.SetValue(injectable, Resolve(field.FieldType));
                }
                foreach (PropertyInfo property in type.GetProperties(flags).Where(IsInjected))
                {
                    property.SetValue(injectable, Resolve(property.PropertyType));
                }
                methods.AddRange(type.GetMethods(flags).Where(IsInjected));
            }
            // Methods were gathered from the derived class toward the base, so derived [Inject]
            // methods run first here, unlike Zenject, which calls base-class inject methods before
            // derived ones.
            foreach (MethodInfo method in methods)
            {
                method.Invoke(injectable, method.GetParameters().Select(parameter => Resolve(parameter.ParameterType)).ToArray());
            }
        }

        private static bool IsInjected(MemberInfo member) => member.IsDefined(typeof(InjectAttribute), false);

        private object Instantiate(Type concrete, object[] arguments)
        {
            ConstructorInfo constructor = concrete.GetConstructors().OrderByDescending(candidate => candidate.GetParameters().Length).First();
            List<object> unused = new List<object>(arguments);
            object[] values = constructor.GetParameters().Select(parameter =>
            {
                object argument = unused.FirstOrDefault(parameter.ParameterType.IsInstanceOfType);
                if (argument == null)
                {
                    return Resolve(parameter.ParameterType);
                }
                unused.Remove(argument);
                return argument;
            }).ToArray();
            object instance = constructor.Invoke(values);
            Inject(instance);
            return instance;
        }

        private static object FindInHierarchy(Type concrete)
        {
            return UnityEngine.Object.FindObjectsOfType(concrete, true).FirstOrDefault()
                ?? throw new InvalidOperationException($"No component of type '{concrete.FullName}' in the hierarchy.");
        }
    }
}
