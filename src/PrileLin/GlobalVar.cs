namespace PrileLin
{
    public static class GlobalVar
    {
        /// <summary>
        /// The task that the task list focuses when it is next loaded; empty for none.
        /// </summary>
        public static string Zadatak = "";
    }
}
