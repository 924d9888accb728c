// The tests call Business's internal job methods as the facade and the dialogs do.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("SolvaLin.Tests")]
