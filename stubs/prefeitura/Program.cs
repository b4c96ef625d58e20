// Stand-in for the city's NFS-e web service: starts Prefeitura on http://127.0.0.1:PORT/ and serves until stopped.
using System;
using System.Threading;

namespace prefeitura
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            int porta = args.Length > 0 ? int.Parse(args[0]) : 8085;
            using (Prefeitura prefeitura = new Prefeitura(porta))
            {
                prefeitura.Inicia();
                Console.WriteLine("Prefeitura (stand-in) em " + prefeitura.Url);
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
