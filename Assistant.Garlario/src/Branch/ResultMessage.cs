/*
 * Generic result envelope carrying a success flag, a reference-type payload and a message.
 */
namespace Assistant.Garlario.Branch
{
    public class ResultMessage<T> where T : class
    {
        public bool isok { get; set; }

        public T data { get; set; }

        public string message { get; set; }
    }
}
