/*
 * Checks the built library's declarations in two ways. Reflection over a MetadataLoadContext
 * answers questions about types, members, enum values and parameters. A PEReader with the raw
 * metadata reader reads each parameter's marshalling descriptor, which reflection does not show as
 * a custom attribute.
 */
namespace ProofsAndAlgorithms.Tests
{
  using System;
  using System.IO;
  using System.Linq;
  using System.Reflection;
  using System.Reflection.Metadata;
  using System.Reflection.PortableExecutable;
  using Xunit;

  // Reads the built library as a tool that reads declarations does: with MetadataLoadContext,
  // the library being its own core assembly, and with the metadata reader.
  public class DeclarationTests : IDisposable
  {
    static readonly string LibraryPath = Path.Combine(AppContext.BaseDirectory, "ProofsAndAlgorithms.dll");

    /// <summary>
    /// xUnit builds a new instance for each test, so each test gets its own context, and Dispose
    /// releases it afterward.
    /// </summary>
    readonly MetadataLoadContext context = new MetadataLoadContext(new PathAssemblyResolver(new[] { LibraryPath }), "ProofsAndAlgorithms");

    public void Dispose()
    {
      context.Dispose();
    }

    Type Load(string name)
    {
      // Passing true makes a missing type throw, which fails the test instead of returning null.
      return context.LoadFromAssemblyPath(LibraryPath).GetType(name, true)!;
    }

    [Fact]
    public void MulticastDelegateDeclaresBothOperators()
    {
      Type type = Load("System.MulticastDelegate");
      Assert.True(type.IsAbstract);
      Assert.Equal("System.Delegate", type.BaseType!.FullName);
      foreach (string name in new[] { "op_Equality", "op_Inequality" })
      {
        MethodInfo method = type.GetMethod(name, BindingFlags.Public | BindingFlags.Static)!;
        Assert.Equal("System.Boolean", method.ReturnType.FullName);
        // Both operands of each operator must be MulticastDelegate itself.
        Assert.Equal(new[] { type, type }, method.GetParameters().Select(parameter => parameter.ParameterType));
      }
    }

    [Fact]
    public void EncoderLeavesOnlyTheArrayFormsAbstract()
    {
      Type type = Load("System.Text.Encoder");
      Assert.True(type.IsAbstract);
      // The type must have exactly one non-public instance constructor, and it must be protected.
      Assert.True(Assert.Single(type.GetConstructors(BindingFlags.NonPublic | BindingFlags.Instance)).IsFamily);
      MethodInfo[] methods = type.GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
      // Abstract methods are compared as their name plus parameter type names, sorted, so only
      // these two array overloads may be abstract.
      Assert.Equal(
          new[] { "GetByteCount(Char[], Int32, Int32, Boolean)", "GetBytes(Char[], Int32, Int32, Byte[], Int32, Boolean)" },
          methods.Where(method => method.IsAbstract).Select(method => $"{method.Name}({string.Join(", ", method.GetParameters().Select(parameter => parameter.ParameterType.Name))})").Order());
      MethodInfo[] withoutBody = methods.Where(method => !method.IsAbstract).ToArray();
      Assert.Equal(new[] { "Convert", "Convert", "GetByteCount", "GetBytes", "Reset" }, withoutBody.Select(method => method.Name).Order());
      // The remaining methods must be virtual and must carry no IL body.
      Assert.All(withoutBody, method => Assert.True(method.IsVirtual && method.GetMethodBody() == null));
      // Each Convert overload must have these three out parameters, in this order.
      Assert.All(
          methods.Where(method => method.Name == "Convert"),
          method => Assert.Equal(new[] { "charsUsed", "bytesUsed", "completed" }, method.GetParameters().Where(parameter => parameter.IsOut).Select(parameter => parameter.Name)));
    }

    [Fact]
    public void EnumsHoldTheNamesAndValuesOfTheSources()
    {
      Assert.Equal(new[] { ("None", 0), ("PublicationOnly", 1), ("ExecutionAndPublication", 2) }, Members("System.Threading.LazyThreadSafetyMode"));
      Assert.Equal(new[] { ("None", 0), ("PreferFairness", 1), ("LongRunning", 2), ("AttachedToParent", 4) }, Members("System.Threading.Tasks.TaskCreationOptions"));
      // Some values combine others: OnlyOnCanceled 0x30000 is NotOnRanToCompletion 0x10000 plus
      // NotOnFaulted 0x20000, and OnlyOnFaulted 0x50000 is 0x10000 plus 0x40000.
      Assert.Equal(
          new[]
          {
            ("None", 0), ("PreferFairness", 0x01), ("LongRunning", 0x02), ("AttachedToParent", 0x04),
            ("NotOnRanToCompletion", 0x10000), ("NotOnFaulted", 0x20000), ("OnlyOnCanceled", 0x30000), ("NotOnCanceled", 0x40000),
            ("OnlyOnFaulted", 0x50000), ("OnlyOnRanToCompletion", 0x60000), ("ExecuteSynchronously", 0x80000)
          },
          Members("System.Threading.Tasks.TaskContinuationOptions"));
    }

    (string, int)[] Members(string name)
    {
      Type type = Load(name);
      Assert.True(type.IsEnum);
      // The raw constant comes back boxed in the enum's underlying type, so the unboxing cast to
      // int holds only when that type is int.
      return type.GetFields(BindingFlags.Public | BindingFlags.Static).Select(field => (field.Name, (int)field.GetRawConstantValue()!)).ToArray();
    }

    [Fact]
    public void EveryParameterIsMarshalledAsError()
    {
      using PEReader file = new PEReader(File.OpenRead(LibraryPath));
      MetadataReader reader = file.GetMetadataReader();
      int count = 0;
      foreach (TypeDefinition type in reader.TypeDefinitions.Select(reader.GetTypeDefinition))
      {
        // Only types named MulticastDelegate or Encoder are checked, and the names are compared
        // without their namespace.
        if (!reader.StringComparer.Equals(type.Name, "MulticastDelegate") && !reader.StringComparer.Equals(type.Name, "Encoder"))
        {
          continue;
        }
        foreach (MethodDefinitionHandle method in type.GetMethods())
        {
          foreach (Parameter parameter in reader.GetMethodDefinition(method).GetParameters().Select(reader.GetParameter))
          {
            // Each descriptor must be the single byte 0x2D, the native type recorded for
            // UnmanagedType.Error.
            Assert.Equal(new byte[] { 0x2D }, reader.GetBlobBytes(parameter.GetMarshallingDescriptor()));
            // Counting makes the test fail if no parameter is found, since the assertion above
            // would otherwise pass without checking anything.
            count++;
          }
        }
      }
      // Two for each operator, then Encoder's Convert, GetByteCount and GetBytes forms.
      Assert.Equal(2 + 2 + 8 + 10 + 3 + 4 + 5 + 6, count);
    }
  }
}
