/*
 * Checks that NumberInWords joins the parts it is given largest first with their unit names,
 * keeping the unit singular after "One".
 */
using BrileNex.ITax0910.Library;
using Xunit;

namespace BrileNex.Tests.ITax
{
   public class NumberInWordsTests
   {
      [Fact]
      public void PartsAreWrittenLargestFirstAndOneIsNotPluralised()
      {
         NumberInWords lWords = new NumberInWords();
         lWords.crores = "Two";
         lWords.lacs = "One";
         lWords.hundreds = "Three";
         lWords.unitstens = "Five";
         Assert.Equal("Two Crores One Lac Three Hundred Five", lWords.ToString());
      }
   }
}
