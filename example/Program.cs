/*
 * Loads the built library through a MetadataLoadContext whose resolver knows only that file and
 * which names the library as its own core assembly, then walks the public types in order of full
 * name. Enums print each constant in hex. Other types print their declared constructors and
 * methods, one line each, built from flags on the reflected member.
 */
namespace ProofsAndAlgorithms.Example
{
  using System;
  using System.IO;
  using System.Linq;
  using System.Reflection;

  // Prints what a tool that reads declarations finds in the built library: each public type with
  // its base type, its declared constructors and methods, and each enum's names and values.
  public static class Program
  {
    public static void Main()
    {
      string path = Path.Combine(AppContext.BaseDirectory, "ProofsAndAlgorithms.dll");
      using MetadataLoadContext context = new MetadataLoadContext(new PathAssemblyResolver(new[] { path }), "ProofsAndAlgorithms");
      foreach (Type type in context.LoadFromAssemblyPath(path).GetExportedTypes().OrderBy(type => type.FullName))
      {
        Console.WriteLine($"{type.FullName} : {type.BaseType?.FullName}");
        if (type.IsEnum)
        {
          foreach (FieldInfo field in type.GetFields(BindingFlags.Public | BindingFlags.Static))
          {
            // The raw constant is formatted as hex, so UnmanagedType.Error, declared as 45, prints
            // as 0x2D.
            Console.WriteLine($"  {field.Name} = 0x{field.GetRawConstantValue():X}");
          }
          continue;
        }
        const BindingFlags declared = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
        // DeclaredOnly keeps inherited members out, and constructors are listed before methods.
        foreach (MethodBase member in type.GetConstructors(declared).Concat<MethodBase>(type.GetMethods(declared)))
        {
          // A member that is not abstract and has no IL body is marked extern.
          string mark = member.IsAbstract ? "abstract " : member.GetMethodBody() == null ? "extern " : "";
          string access = member.IsPublic ? "public " : member.IsFamily ? "protected " : "";
          // Abstract members are also virtual, so the abstract check keeps them from being marked
          // twice.
          string kind = member.IsStatic ? "static " : member.IsVirtual && !member.IsAbstract ? "virtual " : "";
          string returns = member is MethodInfo method ? method.ReturnType.Name + " " : "";
          string parameters = string.Join(", ", member.GetParameters().Select(
              parameter => (parameter.IsOut ? "out " + parameter.ParameterType.GetElementType()!.Name : parameter.ParameterType.Name) + " " + parameter.Name));
          Console.WriteLine($"  {access}{mark}{kind}{returns}{member.Name}({parameters})");
        }
      }
    }
  }
}
