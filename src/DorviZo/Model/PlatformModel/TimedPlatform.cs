/*
 * Platform with an on/off Status; Activate and Deactivate replace it with a new Status of true or
 * false.
 */
using DorviZo.Model.Common;

namespace DorviZo.Model.PlatformModel
{
    public class TimedPlatform : Platform
    {
        //Atributos
        public Status Status { get; private set; }
        //Constructores
        public TimedPlatform(ID id, Status status) :base(id) {
            this.Status = status;
        }
        //Métodos
        public void Activate() {
            this.Status = new Status(true);
        }
        public void Deactivate() {
            this.Status = new Status(false);
        }
    }
}
