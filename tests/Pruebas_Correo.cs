/*
 * Tests the e-mail sender with one shared set of client data: once against a local SMTP stub that
 * stores messages in a temporary folder, checking the delivered subject and fields, and once with
 * no stub running, expecting failure.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net.Mail;
using Model;
using Xunit;

namespace Pruebas
{
    public class Pruebas_Correo
    {
        Datos_Correo datos = new Datos_Correo { nombre_cliente = "Ana Torres", correo = "ana@correo.pe", dni = "45678912" };

        [Fact]
        public void Envia_el_registro_de_pago()
        {
            //Iniciamos el servidor de prueba y esperamos a que escuche
            string buzon = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            // Goes up four levels from the test binary folder, so this depends on the build output
            // layout.
            string stubs = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs"));
            Process servidor = Process.Start(new ProcessStartInfo(Path.Combine(stubs, "smtp.py"), buzon)
                { WorkingDirectory = stubs, UseShellExecute = false, RedirectStandardOutput = true });
            try
            {
                // Blocks until the stub prints its first line, so sending does not start before
                // then.
                servidor.StandardOutput.ReadLine();
                Assert.Equal(1, new Enviar_correo_electronico().Enviar_Email(datos));
                // Only the first file in "new" is read, so one delivered message is expected.
                string mensaje = File.ReadAllText(Directory.GetFiles(Path.Combine(buzon, "new"))[0]);
                Assert.Contains("Subject: Registro de Pago", mensaje);
                Assert.Contains("Cliente: Ana Torres", mensaje);
                Assert.Contains("Correo: ana@correo.pe", mensaje);
                Assert.Contains("Dni: 45678912", mensaje);
            }
            finally
            {
                // Runs even when an assertion fails, so the stub process is stopped.
                servidor.Kill();
                servidor.WaitForExit();
            }
        }

        [Fact]
        public void Falla_sin_servidor()
        {
            // Throws<Exception> requires that exact type, so the SmtpException must arrive wrapped
            // as the inner exception.
            Exception error = Assert.Throws<Exception>(() => new Enviar_correo_electronico().Enviar_Email(datos));
            Assert.Equal("No se ha podido enviar el email", error.Message);
            Assert.IsType<SmtpException>(error.InnerException);
        }
    }
}
