/*
 * Appends 40 function pointers, alternately First and Second, through _atexit_helper after the
 * list is initialised, then decodes begin and end to check that exactly 40 entries remain, each in
 * the order appended. size, end and begin go by address so the helper can move them as the list
 * grows, and the test frees the decoded list with FreeHGlobal.
 */
using System.Runtime.InteropServices;
using Xunit;

public class AtExitListTests
{
    static void First() { }
    static void Second() { }

    [Fact]
    public unsafe void AppendedFunctionsStayInTheListAsItGrows()
    {
        Assert.Equal(1, Module1._initatexit_m());
        uint size = Module1.__exit_list_size;
        delegate*<void>* begin = Module1.__onexitbegin_m, end = Module1.__onexitend_m;
        for (int i = 0; i < 40; i++)
        {
            Assert.Equal(0, Module1._atexit_helper(i % 2 == 0 ? &First : &Second, &size, &end, &begin));
        }
        var list = (delegate*<void>*)Module1.DecodePointer(begin);
        Assert.Equal(40, (delegate*<void>*)Module1.DecodePointer(end) - list);
        for (int i = 0; i < 40; i++)
        {
            Assert.True(list[i] == (i % 2 == 0 ? (delegate*<void>)&First : &Second));
        }
        Marshal.FreeHGlobal((nint)list);
    }
}
