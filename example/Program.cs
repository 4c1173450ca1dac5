using System;
using Model;

namespace Ejemplo
{
    class Program
    {
        static void Main(string[] args)
        {
            //Llenamos los datos del cliente con los argumentos: nombre, correo y dni
            Datos_Correo datos = new Datos_Correo { nombre_cliente = args[0], correo = args[1], dni = args[2] };
            // Only ever prints 1; a failed send throws instead of returning.
            Console.WriteLine(new Enviar_correo_electronico().Enviar_Email(datos));
        }
    }
}
