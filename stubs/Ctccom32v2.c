/*
 * Stand-in for the controller's native library Ctccom32v2.dll and for the controller itself,
 * which these machines lack. It opens no port and reaches no device: a connection is an entry
 * in a table, and the controller's registers are kept in memory while the process runs.
 * Codes as in src/Ctccomm32v2.cs.
 */
#define FAILURE 0
#define SUCCESS 1

#define SERIAL 1
#define CTCTCP 4
#define INADDR_NONE (-1)

#define SPACE_PARITY 4
#define FOUR_DATA_BITS 4
#define EIGHT_DATA_BITS 8
#define TWO_STOP_BITS 2

#define CONNECTIONS 64
#define REGISTERS 65536

static int open_connections[CONNECTIONS];
static int registers[REGISTERS];

static int is_open(int ConnectID)
{
    return ConnectID >= 0 && ConnectID < CONNECTIONS && open_connections[ConnectID];
}

int CtOpenConnection(int ConnectID, int CommPort, int Address)
{
    if (ConnectID < 0 || ConnectID >= CONNECTIONS || open_connections[ConnectID])
        return FAILURE;
    if (CommPort < SERIAL || CommPort > CTCTCP)
        return FAILURE;
    if (CommPort != SERIAL && Address == INADDR_NONE)
        return FAILURE;
    open_connections[ConnectID] = 1;
    return SUCCESS;
}

int CtInitConnection(int ConnectID, int BaudRate, unsigned char Parity, unsigned char DataBits, unsigned char StopBits)
{
    if (!is_open(ConnectID) || BaudRate <= 0)
        return FAILURE;
    if (Parity > SPACE_PARITY || DataBits < FOUR_DATA_BITS || DataBits > EIGHT_DATA_BITS || StopBits > TWO_STOP_BITS)
        return FAILURE;
    return SUCCESS;
}

int CtSetConnectionTimeout(int ConnectID, int MilliSeconds)
{
    return is_open(ConnectID) ? SUCCESS : FAILURE;
}

int CtPutRegister(int ConnectID, int RegAddress, int RegValue)
{
    if (!is_open(ConnectID) || RegAddress < 0 || RegAddress >= REGISTERS)
        return FAILURE;
    registers[RegAddress] = RegValue;
    return SUCCESS;
}

int CtGetRegister(int ConnectID, int RegAddress, int *RegValue)
{
    if (!is_open(ConnectID) || RegAddress < 0 || RegAddress >= REGISTERS)
        return FAILURE;
    *RegValue = registers[RegAddress];
    return SUCCESS;
}

int CtCloseConnection(int ConnectID)
{
    if (!is_open(ConnectID))
        return FAILURE;
    open_connections[ConnectID] = 0;
    return SUCCESS;
}
