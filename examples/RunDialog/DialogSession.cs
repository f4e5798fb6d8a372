using System;
using System.Collections;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Input;

namespace RunDialog
{
	/// <summary>
	/// Does the host's part for one dialog: allocates the CAD core's manager (the stand-in),
	/// constructs the dialog's view model around it the way the host does, drives its commands and
	/// properties, and disposes it.
	/// </summary>
	public sealed unsafe class DialogSession : IDisposable
	{
		private static readonly Assembly[] s_Parts =
		{
			Assembly.Load("ManagedUI.001"),
			Assembly.Load("ManagedUI.002"),
		};

		private readonly TextWriter m_Out;
		private void* m_pManager;

		public object ViewModel { get; private set; }

		public Type ManagerType { get; }

		private DialogSession(ConstructorInfo constructor, TextWriter output)
		{
			m_Out = output;
			Type pointerType = constructor.GetParameters()[0].ParameterType;
			ManagerType = pointerType.GetElementType();
			m_pManager = NativeMemory.AllocZeroed((nuint)RuntimeHelpers.SizeOf(ManagerType.TypeHandle));
			try
			{
				ViewModel = constructor.Invoke(new[] { Pointer.Box(m_pManager, pointerType) });
			}
			catch (TargetInvocationException e)
			{
				NativeMemory.Free(m_pManager);
				throw e.InnerException;
			}
			((INotifyPropertyChanged)ViewModel).PropertyChanged += OnPropertyChanged;
			m_Out.WriteLine($"{ViewModel.GetType().FullName} ({ViewModel.GetType().Assembly.GetName().Name}) opened on {ManagerType.Name}");
		}

		/// <summary>The view model type whose constructor takes the manager pointer: the joined copy of the dialog.</summary>
		public static DialogSession Open(string dialog, TextWriter output)
		{
			ConstructorInfo constructor = s_Parts
				.Select(part => part.GetTypes().Where(t => t.Name == dialog + "ManagerViewModel"))
				.SelectMany(types => types)
				.SelectMany(t => t.GetConstructors())
				.FirstOrDefault(c => c.GetParameters().Length == 1 && c.GetParameters()[0].ParameterType.IsPointer);
			if (constructor == null)
			{
				throw new ArgumentException($"unknown dialog '{dialog}'");
			}
			return new DialogSession(constructor, output);
		}

		/// <summary>
		/// Runs Name as the command NameCommand, or else sets (Name=value) or reads the property path
		/// Name. A dotted path reaches a child's command too (SelectionTypeAs.AssignValue=Facets); the
		/// child's Value is then read back. A whole number in the path picks an item of a collection
		/// (ModalContentStack.0.Content.Mask).
		/// </summary>
		public void Apply(string argument)
		{
			int split = argument.IndexOf('=');
			string name = split < 0 ? argument : argument.Substring(0, split);
			string value = split < 0 ? null : argument.Substring(split + 1);
			object target = ViewModel;
			string[] path = name.Split('.');
			foreach (string part in path.Take(path.Length - 1))
			{
				target = int.TryParse(part, out int index) ? Item(target, index) : Property(target, part).GetValue(target);
			}
			PropertyInfo command = target?.GetType().GetProperty(path[path.Length - 1] + "Command");
			if (command != null && typeof(ICommand).IsAssignableFrom(command.PropertyType))
			{
				m_Out.WriteLine(value == null ? $"{name}Command" : $"{name}Command({value})");
				((ICommand)command.GetValue(target)).Execute(value);
				if (target != ViewModel && target.GetType().GetProperty("Value") is PropertyInfo childValue)
				{
					m_Out.WriteLine($"{name.Substring(0, name.LastIndexOf('.'))}.Value = {Format(childValue.GetValue(target))}");
				}
				return;
			}
			PropertyInfo property = Property(target, path[path.Length - 1]);
			if (value != null)
			{
				property.SetValue(target, Convert(value, property.PropertyType));
			}
			m_Out.WriteLine($"{name} = {Format(property.GetValue(target))}");
		}

		public object ManagerField(string name)
		{
			FieldInfo field = ManagerType.GetField(name) ?? throw new ArgumentException($"the manager has no field '{name}'");
			return FieldValue(field, Manager());
		}

		public void PrintManager()
		{
			m_Out.WriteLine($"{ManagerType.Name}:");
			PrintFields(ManagerType, Manager(), "");
		}

		/// <summary>A nested editable (a struct field such as LineDirection) prints its own fields under its name.</summary>
		private void PrintFields(Type type, object value, string prefix)
		{
			foreach (FieldInfo field in type.GetFields())
			{
				object fieldValue = FieldValue(field, value);
				if (field.FieldType.IsValueType && !field.FieldType.IsPrimitive && !field.FieldType.IsEnum && field.GetCustomAttribute<FixedBufferAttribute>() == null)
				{
					PrintFields(field.FieldType, fieldValue, prefix + field.Name + ".");
					continue;
				}
				m_Out.WriteLine($"  {prefix}{field.Name} = {Format(fieldValue)}");
			}
		}

		public void Dispose()
		{
			if (ViewModel != null)
			{
				int released = 0;
				((INotifyPropertyChanged)ViewModel).PropertyChanged -= OnPropertyChanged;
				((INotifyPropertyChanged)ViewModel).PropertyChanged += (sender, e) => released++;
				((IDisposable)ViewModel).Dispose();
				m_Out.WriteLine($"disposed ({released} properties released)");
				ViewModel = null;
			}
			NativeMemory.Free(m_pManager);
			m_pManager = null;
		}

		private object Manager()
		{
			MethodInfo read = typeof(Unsafe).GetMethod(nameof(Unsafe.Read), new[] { typeof(void*) }).MakeGenericMethod(ManagerType);
			return read.Invoke(null, new object[] { Pointer.Box(m_pManager, typeof(void*)) });
		}

		/// <summary>A text field is a fixed char buffer: it reads as the text up to its first zero.</summary>
		private static object FieldValue(FieldInfo field, object manager)
		{
			object value = field.GetValue(manager);
			if (field.GetCustomAttribute<FixedBufferAttribute>()?.ElementType != typeof(char))
			{
				return value;
			}
			GCHandle pinned = GCHandle.Alloc(value, GCHandleType.Pinned);
			try
			{
				return new string((char*)pinned.AddrOfPinnedObject());
			}
			finally
			{
				pinned.Free();
			}
		}

		private void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			m_Out.WriteLine($"  {e.PropertyName} -> {Format(sender.GetType().GetProperty(e.PropertyName)?.GetValue(sender))}");
		}

		/// <summary>The most derived property of that name: an override with a narrower type (Content) stands twice.</summary>
		private static PropertyInfo Property(object target, string name)
		{
			for (Type type = target?.GetType(); type != null; type = type.BaseType)
			{
				if (type.GetProperty(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly) is PropertyInfo property)
				{
					return property;
				}
			}
			throw new ArgumentException($"unknown name '{name}'");
		}

		/// <summary>A whole number in a path picks that item of the collection before it.</summary>
		private static object Item(object target, int index)
		{
			if (target is not IList list || index < 0 || index >= list.Count)
			{
				throw new ArgumentException($"no item {index} in '{target?.GetType().Name}'");
			}
			return list[index];
		}

		private static object Convert(string value, Type type)
		{
			if (type.IsEnum)
			{
				return Enum.Parse(type, value);
			}
			return System.Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
		}

		private static string Format(object value)
		{
			return value switch
			{
				null => "null",
				IFormattable formattable => formattable.ToString(null, CultureInfo.InvariantCulture),
				_ => value.ToString(),
			};
		}
	}
}
