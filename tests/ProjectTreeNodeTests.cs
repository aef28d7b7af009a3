/*
 * Checks that a document node's type follows its file extension whatever its letter case: pdf maps
 * to PDF, doc and docx to Word, xls and xlsx to Excel, and other extensions such as rtf to the
 * auxiliary type. It also checks that IsDocument is true for a document node and false for the
 * documents branch and the destination node.
 */
using Xunit;

namespace PdfFactory.Tests
{
    public class ProjectTreeNodeTests
    {
        [Fact]
        public void DocumentNodeTypeComesFromTheExtension()
        {
            Assert.Equal(ProjectTreeNode.Type.DocTypePDF, new ProjectTreeNode(new Document("a.PDF")).type);
            Assert.Equal(ProjectTreeNode.Type.DocTypeWord, new ProjectTreeNode(new Document("a.doc")).type);
            Assert.Equal(ProjectTreeNode.Type.DocTypeWord, new ProjectTreeNode(new Document("a.Docx")).type);
            Assert.Equal(ProjectTreeNode.Type.DocTypeExcel, new ProjectTreeNode(new Document("a.xls")).type);
            Assert.Equal(ProjectTreeNode.Type.DocTypeExcel, new ProjectTreeNode(new Document("a.xlsx")).type);
            Assert.Equal(ProjectTreeNode.Type.DocTypeAux, new ProjectTreeNode(new Document("a.rtf")).type);

            Assert.True(new ProjectTreeNode(new Document("a.rtf")).IsDocument());
            Assert.False(new ProjectTreeNode(ProjectTreeNode.Type.DocumentsNode).IsDocument());
            Assert.False(new ProjectTreeNode(ProjectTreeNode.Type.DestFile).IsDocument());
        }
    }
}
