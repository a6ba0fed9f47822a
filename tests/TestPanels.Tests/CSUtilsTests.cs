/*
 * Checks the CSUtils reflection and file helpers against the built SamplePanels.dll: listing
 * types, looking up and creating a type by full name, formatting an assembly-qualified name, and
 * moving a file over an existing one. Unknown type names are expected to give null, while a
 * missing assembly file is expected to throw.
 */
using System.IO;
using System.Linq;
using Xunit;

namespace TestPanels.Tests
{
    public class CSUtilsTests
    {
        private static readonly string SampleDll = TestPanelsToolTests.SampleDll;

        [Fact]
        public void GetAssemblyTypes_ListsTypes_AndThrowsForMissingFile()
        {
            Assert.Contains("SamplePanels.TitledDialog", CSUtils.GetAssemblyTypes(SampleDll).Select(type => type.FullName));
            Assert.Throws<FileNotFoundException>(() => CSUtils.GetAssemblyTypes(SampleDll + ".missing"));
        }

        [Fact]
        public void InstanciateByReflection_CreatesNamedType_OrNull()
        {
            Assert.Equal("SamplePanels.TitledDialog", CSUtils.InstanciateByReflection(SampleDll, "SamplePanels.TitledDialog").GetType().FullName);
            Assert.Null(CSUtils.InstanciateByReflection(SampleDll, "SamplePanels.Missing"));
        }

        [Fact]
        public void GetType_FindsNamedType_OrNull()
        {
            Assert.Equal("SamplePanels.SamplePanel", CSUtils.GetType(SampleDll, "SamplePanels.SamplePanel").FullName);
            Assert.Null(CSUtils.GetType(SampleDll, "SamplePanels.Missing"));
        }

        [Fact]
        public void ConvertTypeToFullNameAndAssembly_GivesTypeAssemblyAndCulture()
        {
            // The expected form is full name, simple assembly name and culture, with no version or
            // public key token.
            Assert.Equal("SamplePanels.SamplePanel, SamplePanels, Culture=neutral",
                CSUtils.ConvertTypeToFullNameAndAssembly(CSUtils.GetType(SampleDll, "SamplePanels.SamplePanel")));
        }

        [Fact]
        public void MoveAndOverWrite_MovesOrReplaces_AndIgnoresMissingSource()
        {
            // A fresh temp folder means the destination does not exist before the first move.
            string folder = TestPanelsToolTests.NewFolder();
            string source = Path.Combine(folder, "source.txt");
            string destination = Path.Combine(folder, "destination.txt");

            File.WriteAllText(source, "first");
            CSUtils.MoveAndOverWrite(source, destination);
            Assert.Equal("first", File.ReadAllText(destination));
            Assert.False(File.Exists(source));

            File.WriteAllText(source, "second");
            CSUtils.MoveAndOverWrite(source, destination);
            Assert.Equal("second", File.ReadAllText(destination));
            Assert.False(File.Exists(source));

            // The source is already gone here, so the call must do nothing and leave the
            // destination as it was.
            CSUtils.MoveAndOverWrite(source, destination);
            Assert.Equal("second", File.ReadAllText(destination));
        }
    }
}
